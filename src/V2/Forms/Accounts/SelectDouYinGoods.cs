/*
 * Hosts a GoodIndex control in a window that cannot be resized; the form adds nothing beyond this
 * layout, and its load handler is empty.
 */
using MaterialSkin.Controls;
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.Accounts
{
    public class SelectDouYinGoods : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private TikTokHelper.V2.Parts.Goods.GoodIndex goodIndex1;

        public SelectDouYinGoods()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 选中的商品（ID、Title、Price）
        /// </summary>
        public Newtonsoft.Json.Linq.JObject SelectedGoods { get; private set; }

        private void SelectDouYinGoods_Load(object sender, EventArgs e)
        {
            this.goodIndex1.GoodSelected += good =>
            {
                this.SelectedGoods = good;
                this.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Releases the component container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.goodIndex1 = new TikTokHelper.V2.Parts.Goods.GoodIndex();
            this.goodIndex1.ShowSelectButton = true;
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(969, 381);
            this.panel1.TabIndex = 0;
            // 
            // goodIndex1
            // 
            this.goodIndex1.AccessibleName = "";
            this.goodIndex1.Location = new System.Drawing.Point(4, 45);
            this.goodIndex1.Name = "goodIndex1";
            this.goodIndex1.Size = new System.Drawing.Size(956, 324);
            this.goodIndex1.TabIndex = 0;
            // 
            // SelectDouYinGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 381);
            this.Controls.Add(this.goodIndex1);
            this.Controls.Add(this.panel1);
            this.Name = "SelectDouYinGoods";
            this.Padding = new System.Windows.Forms.Padding(4, 45, 4, 12);
            this.Sizable = false;
            this.Text = "SelectDouYinGoods";
            this.Load += new System.EventHandler(this.SelectDouYinGoods_Load);
            this.ResumeLayout(false);
        }
    }
}
