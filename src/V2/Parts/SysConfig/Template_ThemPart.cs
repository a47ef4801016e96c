/*
 * Builds a 313 by 208 tile. It holds a preview picture anchored to all four edges, so the picture
 * stretches with the tile, and a primary button over the picture's lower-right corner. ThemeKey
 * keeps an integer for the code that places the tile.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public class Template_ThemPart : BaseControls
    {
        private int themeKey;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MaterialSkin.Controls.MaterialButton btnSetTheme;

        public int ThemeKey
        {
            get { return themeKey; }
            set { themeKey = value; }
        }
        public Template_ThemPart()
        {
            InitializeComponent();


            this.Load += Template_ThemPart_Load;
        }

        private void Template_ThemPart_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选择使用：换成序号为 ThemeKey 的配色
        /// </summary>
        private void btnSetTheme_Click(object sender, EventArgs e)
        {
            Global.ColorSchemeIndex = this.ThemeKey;
            V2.V2Common.ThemeHelper.UpdateColor(Global.IsDark, this.ThemeKey);
        }


        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// finish.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSetTheme = new MaterialSkin.Controls.MaterialButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(313, 207);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // btnSetTheme
            // 
            this.btnSetTheme.AutoSize = false;
            this.btnSetTheme.Depth = 0;
            this.btnSetTheme.Icon = null;
            this.btnSetTheme.Location = new System.Drawing.Point(245, 178);
            this.btnSetTheme.Margin = new System.Windows.Forms.Padding(1);
            this.btnSetTheme.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSetTheme.Name = "btnSetTheme";
            this.btnSetTheme.Primary = true;
            this.btnSetTheme.Size = new System.Drawing.Size(66, 27);
            this.btnSetTheme.TabIndex = 7;
            this.btnSetTheme.Text = "选择使用";
            this.btnSetTheme.UseVisualStyleBackColor = true;
            this.btnSetTheme.Click += new System.EventHandler(this.btnSetTheme_Click);
            // 
            // Template_ThemPart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSetTheme);
            this.Controls.Add(this.pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "Template_ThemPart";
            this.Size = new System.Drawing.Size(313, 208);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
