using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.DataSet;
using TikTokHelper.Enums;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoTopic : BaseControls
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
            this.tagList = new MaterialSkin.Controls.MaterialTextBox2();
            this.comTags = new MaterialSkin.Controls.MaterialComboBox();
            this.tagKeword = new MaterialSkin.Controls.MaterialTextBox2();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClearTag = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tagList.AnimateReadOnly = false;
            this.tagList.Depth = 0;
            this.tagList.Enabled = false;
            this.tagList.ForeColor = System.Drawing.Color.Red;
            this.tagList.Hint = "";
            this.tagList.LeadingIcon = null;
            this.tagList.Location = new System.Drawing.Point(340, 81);
            this.tagList.MaxLength = 50;
            this.tagList.MouseState = MouseState.OUT;
            this.tagList.Name = "tagList";
            this.tagList.PasswordChar = '\0';
            this.tagList.ReadOnly = true;
            this.tagList.Size = new System.Drawing.Size(178, 48);
            this.tagList.TabIndex = 5;
            this.tagList.Text = "";
            this.tagList.TrailingIcon = null;
            this.comTags.AutoResize = false;
            this.comTags.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.comTags.Depth = 0;
            this.comTags.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comTags.DropDownWidth = 121;
            this.comTags.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.comTags.FormattingEnabled = true;
            this.comTags.Hint = "";
            this.comTags.ItemHeight = 29;
            this.comTags.Location = new System.Drawing.Point(10, 81);
            this.comTags.MaxDropDownItems = 3;
            this.comTags.MouseState = MaterialSkin.MouseState.OUT;
            this.comTags.Name = "comTags";
            this.comTags.Size = new System.Drawing.Size(325, 35);
            this.comTags.StartIndex = 0;
            this.comTags.TabIndex = 0;
            this.comTags.SelectionChangeCommitted += new System.EventHandler(this.comTags_SelectionChangeCommitted);
            this.tagKeword.AnimateReadOnly = false;
            this.tagKeword.Depth = 0;
            this.tagKeword.ForeColor = System.Drawing.Color.Black;
            this.tagKeword.Hint = "话题关键词";
            this.tagKeword.LeadingIcon = null;
            this.tagKeword.Location = new System.Drawing.Point(10, 20);
            this.tagKeword.MaxLength = 50;
            this.tagKeword.MouseState = MouseState.OUT;
            this.tagKeword.Name = "tagKeword";
            this.tagKeword.PasswordChar = '\0';
            this.tagKeword.Size = new System.Drawing.Size(508, 48);
            this.tagKeword.TabIndex = 1;
            this.tagKeword.Text = "";
            this.tagKeword.TrailingIcon = null;
            this.tagKeword.TextChanged += new System.EventHandler(this.tagKeword_TextChanged);
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 85);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(700, 130);
            this.tableLayoutPanel1.TabIndex = 5;
            this.flowLayoutPanel1.Controls.Add(this.tagKeword);
            this.flowLayoutPanel1.Controls.Add(this.tagList);
            this.flowLayoutPanel1.Controls.Add(this.comTags);
            this.flowLayoutPanel1.Controls.Add(this.btnClearTag);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 20);
            this.tableLayoutPanel1.SetRowSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(694, 124);
            this.flowLayoutPanel1.TabIndex = 0;
            this.btnClearTag.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnClearTag.Depth = 0;
            this.btnClearTag.HighEmphasis = true;
            this.btnClearTag.Icon = null;
            this.btnClearTag.Location = new System.Drawing.Point(530, 81);
            this.btnClearTag.MouseState = MouseState.HOVER;
            this.btnClearTag.Name = "btnClearTag";
            this.btnClearTag.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnClearTag.Size = new System.Drawing.Size(115, 36);
            this.btnClearTag.TabIndex = 6;
            this.btnClearTag.Text = "清除话题";
            this.btnClearTag.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnClearTag.UseAccentColor = false;
            this.btnClearTag.UseVisualStyleBackColor = true;
            this.btnClearTag.Click += new System.EventHandler(this.btnClearTag_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this.tableLayoutPanel1);
            base.Name = "VideoTopic";
            base.Load += new System.EventHandler(this.VideoTopic_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private string challenges;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private FlowLayoutPanel flowLayoutPanel1;

        private MaterialTextBox2 tagKeword;

        private MaterialComboBox comTags;
        private MaterialTextBox2 tagList;
        private MaterialButton btnClearTag;
    }
}
