/*
 * One row of the toolbox menu: a button inside a two-column table. The owner supplies the text,
 * image, key and click action. ToolboxMenu assigns ItemIndex, and IsSelected switches the row
 * between selected and plain colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public class ToolboxMenuItem : BaseControls
    {
        /// <summary>
        /// Called on click. Null is allowed, and then a click does nothing.
        /// </summary>
        Action mItemClick = null;

        public Action ItemClick
        {
            get { return mItemClick; }
            set { mItemClick = value; }
        }

        bool _isSelected;

        /// <summary>
        /// true paints the panel and button in the selected colour with white text; false restores
        /// a white background with black text. The setter only changes colours and does not
        /// deselect other items.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                if (value == true)
                {
                    this.tableLayoutPanel1.BackColor = Color.FromArgb(147, 201, 95);
                    this.btn.BackColor = Color.FromArgb(147, 201, 95);
                    this.btn.ForeColor = Color.White;
                }
                else
                {
                    this.tableLayoutPanel1.BackColor = Color.White;
                    this.Invalidate();
                    this.btn.BackColor = Color.White;
                    this.btn.ForeColor = Color.Black;
                }
            }
        }

        int mItemIndex = 0;

        /// <summary>
        /// 菜单索引
        /// </summary>
        public int ItemIndex
        {
            get { return mItemIndex; }
            set { mItemIndex = value; }
        }

        string mItemKey = "";

        public string ItemText
        {
            get { return this.btn.Text; }
            set
            {
                this.btn.Text = value;
            }
        }

        /// <summary>
        /// Lookup key used by ToolboxMenu.RemoveMenuItem. It is never displayed.
        /// </summary>
        public string ItemKey
        {
            get { return mItemKey; }
            set { mItemKey = value; }
        }

        /// <summary>
        /// Write-only. The value goes straight to the button, which aligns its image MiddleLeft.
        /// </summary>
        public Image ItemImage
        {
            set
            {
                this.btn.Image = value;
            }
        }

        public ToolboxMenuItem()
        {
            InitializeComponent();

            // Zero margin lets the rows stack edge to edge in the menu's flow panel.
            this.Margin = new Padding(0);

            this.Click += ToolboxMenuItem_Click;
            this.Load += ToolboxMenuItem_Load;
        }

        private void ToolboxMenuItem_Load(object sender, EventArgs e)
        {
        }

        private void ToolboxMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel1_Click(object sender, EventArgs e)
        {
            mItemClick?.Invoke();
        }

        private void txtMenuName_Click(object sender, EventArgs e)
        {
            mItemClick?.Invoke();
        }

        /// <summary>
        /// Attached to btn in InitializeComponent. Like the two handlers above it, it forwards to
        /// ItemClick.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            mItemClick?.Invoke();
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::MaterialSkin.Controls.MaterialButton btn;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn = new global::MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolboxMenuItem1
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 40);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "toolboxMenuItem1";
            this.Size = new System.Drawing.Size(300, 40);
            this.Controls.Add(this.tableLayoutPanel1);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btn, 0, 0);
            this.tableLayoutPanel1.TabIndex = 0;

            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(295, 45);

            // btn
            //
            this.btn.AutoSize = false;
            this.btn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn.BackColor = System.Drawing.Color.White;
            this.btn.ButtonColor = System.Drawing.Color.White;
            this.btn.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn.Depth = 0;
            this.btn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btn.HighEmphasis = true;
            this.btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn.Location = new System.Drawing.Point(0, 0);
            this.btn.Margin = new System.Windows.Forms.Padding(0);
            this.btn.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.btn.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btn.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btn.Size = new System.Drawing.Size(296, 37);
            this.btn.Text = null;
            this.btn.Type = global::MaterialSkin.Controls.MaterialButton.MaterialButtonType.ImageButton;
            this.btn.UseAccentColor = false;
            this.btn.UseCustomBackColor = true;
            this.btn.UseVisualStyleBackColor = false;
            this.btn.Click += new System.EventHandler(this.btn_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
