/*
 * A card holding a vertical, scrollable list of ToolboxMenuItem controls. mToolboxMenuItems is the
 * source of truth: every add or remove rebuilds the flow panel from it. Each rebuild renumbers
 * ItemIndex by list position, so indexes match the displayed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Helper;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public class ToolboxMenu : BaseControls
    {
        List<ToolboxMenuItem> mToolboxMenuItems = new List<ToolboxMenuItem>();

        private System.ComponentModel.IContainer components = null;
        private global::MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Menus;

        /// <summary>
        /// Replacing the list through this setter does not redraw; call RefreshMenus afterwards.
        /// </summary>
        public List<ToolboxMenuItem> ToolboxMenuItems
        {
            get { return mToolboxMenuItems; }
            set { mToolboxMenuItems = value; }
        }

        public void AddMenuItem(ToolboxMenuItem item)
        {
            mToolboxMenuItems.Add(item);

            this.RefreshMenus();
        }

        /// <summary>
        /// Removes by reference. The menu is refreshed even when nothing matched.
        /// </summary>
        public void RemoveMenuItme(ToolboxMenuItem item)
        {
            var _item = mToolboxMenuItems.Where(s => s == item).FirstOrDefault();
            
            if (_item != null)
            {
                mToolboxMenuItems.Remove(item);
            }

            this.RefreshMenus();
        }

        /// <summary>
        /// Removes only the first item whose ItemKey equals key; later items with the same key
        /// stay.
        /// </summary>
        public void RemoveMenuItem(string key)
        {
            var _item = mToolboxMenuItems.Where(s => s.ItemKey == key).FirstOrDefault();
            
            if (_item != null)
            {
                mToolboxMenuItems.Remove(_item);
            }

            this.RefreshMenus();
        }

        public void RefreshMenus()
        {
            // Clear detaches the controls without disposing them, so the same instances can be
            // added back below.
            flowLayoutPanel_Menus.Controls.Clear();
            for (int i = 0; i < this.mToolboxMenuItems.Count; i++)
            {
                // Example: after removing the middle one of three items, the remaining two get
                // ItemIndex 0 and 1.
                this.mToolboxMenuItems[i].ItemIndex = i;
                flowLayoutPanel_Menus.Controls.Add(this.mToolboxMenuItems[i]);
            }

        }

        public ToolboxMenu()
        {
            InitializeComponent();

            this.Load += ToolboxMenu_Load;
        }

        private void ToolboxMenu_Load(object sender, EventArgs e)
        {
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.materialCard1 = new global::MaterialSkin.Controls.MaterialCard();
            this.flowLayoutPanel_Menus = new System.Windows.Forms.FlowLayoutPanel();
            this.materialCard1.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.White;
            this.materialCard1.Controls.Add(this.flowLayoutPanel_Menus);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Location = new System.Drawing.Point(0, 0);
            this.materialCard1.Margin = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.materialCard1.MouseState = global::MaterialSkin.MouseState.OUT;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(10);
            this.materialCard1.Size = new System.Drawing.Size(200, 200);
            this.materialCard1.TabIndex = 0;
            // 
            // flowLayoutPanel_Menus
            // 
            this.flowLayoutPanel_Menus.AutoScroll = true;
            this.flowLayoutPanel_Menus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Menus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_Menus.Location = new System.Drawing.Point(10, 10);
            this.flowLayoutPanel_Menus.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_Menus.Name = "flowLayoutPanel_Menus";
            this.flowLayoutPanel_Menus.Size = new System.Drawing.Size(180, 180);
            this.flowLayoutPanel_Menus.TabIndex = 0;
            this.flowLayoutPanel_Menus.WrapContents = false;
            // 
            // ToolboxMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.materialCard1);
            this.Name = "ToolboxMenu";
            this.Size = new System.Drawing.Size(200, 200);
            this.materialCard1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
