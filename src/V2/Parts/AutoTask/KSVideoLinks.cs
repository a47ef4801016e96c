/*
 * Lets a posting task carry a product or not: radioNo hides the product box, and RadioAddGoods
 * shows it filled with the product name. The product is held as a JObject whose "title" supplies
 * GoodsName, and an edited product name, when set, replaces that name in the box.
 */
using MetroFramework.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public class KSVideoLinks : BaseControls
    {

        JObject goodsinfo;
        public Action onSelectAccount { set { } }
        public string selKuaiShouAccountUid;
        private bool IsDisplayGoods;
        /// <summary>
        /// Null clears the product, and non-null text must be a JSON object; the getter returns ""
        /// when no product is set.
        /// </summary>
        public string GoodsInfo { get => goodsinfo == null ? "" : goodsinfo.ToString(); set => goodsinfo = value == null ? null : JsonConvert.DeserializeObject<JObject>(value); }
        /// <summary>
        /// Reads the stored product's "title"; assignments have no effect.
        /// </summary>
        public string GoodsName { get => goodsinfo == null ? "" : goodsinfo["title"].ToString(); set { } }
        public JObject EditGoodsInfo { get; set; }
        public string EditGoodsName { get; set; }

        private System.ComponentModel.IContainer components = null;
        private MaterialSkin.Controls.MaterialComboBox cbbGoodsList;
        private MaterialSkin.Controls.MaterialRadioButton RadioAddGoods;
        private MaterialSkin.Controls.MaterialRadioButton radioNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public KSVideoLinks()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Replaces the box's items with the single title, but only while the box is visible.
        /// </summary>
        void setGoods(string title)
        {
            if (cbbGoodsList.Visible)
            {
                cbbGoodsList.Items.Clear();
                cbbGoodsList.Items.Add(title);
            }
        }

        private void radioNo_CheckedChanged(object sender, EventArgs e)
        {
            cbbGoodsList.Visible = false;
        }

        /// <summary>
        /// The original name is added first; a non-empty EditGoodsName then replaces it, so the box
        /// ends up listing only the edited name.
        /// </summary>
        private void RadioAddGoods_CheckedChanged(object sender, EventArgs e)
        {
            cbbGoodsList.Visible = true;

            setGoods(GoodsName);
            if (!string.IsNullOrEmpty(EditGoodsName))
            {
                cbbGoodsList.SelectedIndex = 0;
                cbbGoodsList.Visible = true;
                setGoods(EditGoodsName);
            }
        }


        private void KSVideoLinks_VisibleChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioNo = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadioAddGoods = new MaterialSkin.Controls.MaterialRadioButton();
            this.cbbGoodsList = new MaterialSkin.Controls.MaterialComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.radioNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.RadioAddGoods, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbbGoodsList, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // radioNo
            // 
            this.radioNo.AutoSize = true;
            this.radioNo.Name = "radioNo";
            this.radioNo.Text = "不添加商品";
            this.radioNo.CheckedChanged += new System.EventHandler(this.radioNo_CheckedChanged);
            // 
            // RadioAddGoods
            // 
            this.RadioAddGoods.AutoSize = true;
            this.RadioAddGoods.Name = "RadioAddGoods";
            this.RadioAddGoods.Text = "添加商品";
            this.RadioAddGoods.CheckedChanged += new System.EventHandler(this.RadioAddGoods_CheckedChanged);
            // 
            // cbbGoodsList
            // 
            this.cbbGoodsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbGoodsList.Name = "cbbGoodsList";
            this.cbbGoodsList.Visible = false;
            // 
            // KSVideoLinks
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "KSVideoLinks";
            this.VisibleChanged += new System.EventHandler(this.KSVideoLinks_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
