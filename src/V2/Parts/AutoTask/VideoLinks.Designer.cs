using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.Enums;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoLinks : BaseControls
    {
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.comLinkType = new MaterialSkin.Controls.MaterialComboBox();
            this.txtLinkValue = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtPoiName = new MaterialSkin.Controls.MaterialTextBox2();
            this.cbbPoi = new MaterialSkin.Controls.MaterialComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 74);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 100);
            this.tableLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.Controls.Add(this.txtPoiName);
            this.flowLayoutPanel1.Controls.Add(this.cbbPoi);
            this.flowLayoutPanel1.Controls.Add(this.comLinkType);
            this.flowLayoutPanel1.Controls.Add(this.txtLinkValue);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 20);
            this.tableLayoutPanel1.SetRowSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(684, 94);
            this.flowLayoutPanel1.TabIndex = 0;
            this.comLinkType.AutoResize = false;
            this.comLinkType.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.comLinkType.Depth = 0;
            this.comLinkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLinkType.DropDownWidth = 121;
            this.comLinkType.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.comLinkType.FormattingEnabled = true;
            this.comLinkType.Hint = "";
            this.comLinkType.ItemHeight = 29;
            this.comLinkType.Items.AddRange(new object[]
            {
                "不添加视频作品链接",
                "使用视频作品链接",
                "使用作品ID"
            });
            this.comLinkType.Location = new System.Drawing.Point(340, 23);
            this.comLinkType.MaxDropDownItems = 3;
            this.comLinkType.MouseState = MaterialSkin.MouseState.OUT;
            this.comLinkType.Name = "comLinkType";
            this.comLinkType.Size = new System.Drawing.Size(330, 35);
            this.comLinkType.StartIndex = 0;
            this.comLinkType.TabIndex = 3;
            this.comLinkType.SelectedIndexChanged += new System.EventHandler(this.comLinkType_SelectedIndexChanged);
            this.txtLinkValue.AnimateReadOnly = false;
            this.txtLinkValue.Depth = 0;
            this.txtLinkValue.Enabled = false;
            this.txtLinkValue.ForeColor = System.Drawing.Color.LightGray;
            this.txtLinkValue.Hint = "视频作品链接";
            this.txtLinkValue.LeadingIcon = null;
            this.txtLinkValue.Location = new System.Drawing.Point(10, 68);
            this.txtLinkValue.MaxLength = 32767;
            this.txtLinkValue.MouseState = MouseState.OUT;
            this.txtLinkValue.Name = "txtLinkValue";
            this.txtLinkValue.PasswordChar = '\0';
            this.txtLinkValue.Size = new System.Drawing.Size(660, 48);
            this.txtLinkValue.TabIndex = 4;
            this.txtLinkValue.Text = "https://www.douyin.com/discover?modal_id=";
            this.txtLinkValue.TrailingIcon = null;
            this.txtPoiName.AnimateReadOnly = false;
            this.txtPoiName.Depth = 0;
            this.txtPoiName.Enabled = false;
            this.txtPoiName.ForeColor = System.Drawing.Color.Black;
            this.txtPoiName.Hint = "位置名称";
            this.txtPoiName.LeadingIcon = null;
            this.txtPoiName.Location = new System.Drawing.Point(10, 20);
            this.txtPoiName.MaxLength = 50;
            this.txtPoiName.MouseState = MouseState.OUT;
            this.txtPoiName.Name = "txtPoiName";
            this.txtPoiName.PasswordChar = '\0';
            this.txtPoiName.ReadOnly = true;
            this.txtPoiName.Size = new System.Drawing.Size(325, 48);
            this.txtPoiName.TabIndex = 5;
            this.txtPoiName.Text = "不设置/自动添加";
            this.txtPoiName.TrailingIcon = null;
            this.txtPoiName.TextChanged += new System.EventHandler(this.txtPoiName_TextChanged);
            this.cbbPoi.AutoResize = false;
            this.cbbPoi.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cbbPoi.Depth = 0;
            this.cbbPoi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbbPoi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPoi.DropDownWidth = 121;
            this.cbbPoi.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cbbPoi.FormattingEnabled = true;
            this.cbbPoi.Hint = "位置名称";
            this.cbbPoi.ItemHeight = 29;
            this.cbbPoi.Location = new System.Drawing.Point(10, 23);
            this.cbbPoi.MaxDropDownItems = 15;
            this.cbbPoi.MouseState = MaterialSkin.MouseState.OUT;
            this.cbbPoi.Name = "cbbPoi";
            this.cbbPoi.Size = new System.Drawing.Size(660, 35);
            this.cbbPoi.StartIndex = 0;
            this.cbbPoi.TabIndex = 6;
            this.cbbPoi.SelectionChangeCommitted += new System.EventHandler(this.cbbPoi_SelectionChangeCommitted);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this.tableLayoutPanel1);
            base.Name = "VideoLinks";
            base.Padding = new System.Windows.Forms.Padding(5, 74, 5, 5);
            base.Load += new System.EventHandler(this.VideoLinks_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private MaterialComboBox comLinkType;

        private FlowLayoutPanel flowLayoutPanel1;

        private MaterialTextBox2 txtLinkValue;
        private MaterialTextBox2 txtPoiName;
        private MaterialComboBox cbbPoi;
    }
}
