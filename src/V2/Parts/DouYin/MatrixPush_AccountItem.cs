/*
 * Shows one account as an avatar tile with its nickname, used when picking accounts for matrix
 * publishing. NickName and Avatar must be set before the tile becomes visible. Every visibility
 * change looks the image up again through StaticFileDBAccess.GetImageByUrl and rewrites the label.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.DataBaseAccess;
using TikTokHelper.TikTokServices;

namespace TikTokHelper.V2.Parts.DouYin
{
    public class MatrixPush_AccountItem : BaseControls
    {
        /// <summary>
        /// 显示的账号昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 头像路径
        /// </summary>
        public string Avatar { get; set; }
        public MatrixPush_AccountItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on both show and hide, so the image lookup repeats each time. Values changed after
        /// showing appear only on the next visibility change.
        /// </summary>
        private void MatrixPush_AccountItem_VisibleChanged(object sender, EventArgs e)
        {
            this.pic_Avatar.Image = MacroMatrixService.StaticFileDBAccess.GetImageByUrl(Avatar);
            lab_AccountName.Text = NickName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_Avatar = new System.Windows.Forms.PictureBox();
            this.lab_AccountName = new MaterialSkin.Controls.MaterialLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Avatar)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Avatar
            // 
            this.pic_Avatar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Avatar.Location = new System.Drawing.Point(28, 4);
            this.pic_Avatar.Name = "pic_Avatar";
            this.pic_Avatar.Size = new System.Drawing.Size(100, 100);
            this.pic_Avatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Avatar.TabIndex = 0;
            this.pic_Avatar.TabStop = false;
            // 
            // lab_AccountName
            // 
            this.lab_AccountName.Depth = 0;
            this.lab_AccountName.FontType = MaterialSkin.MaterialSkinManager.fontType.Body2;
            this.lab_AccountName.Location = new System.Drawing.Point(28, 107);
            this.lab_AccountName.MouseState = MaterialSkin.MouseState.HOVER;
            this.lab_AccountName.Name = "lab_AccountName";
            this.lab_AccountName.Size = new System.Drawing.Size(100, 22);
            this.lab_AccountName.TabIndex = 1;
            this.lab_AccountName.Text = "账户名称";
            this.lab_AccountName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MatrixPush_AccountItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pic_Avatar);
            this.Controls.Add(this.lab_AccountName);
            this.Size = new System.Drawing.Size(155, 120);
            this.VisibleChanged += new System.EventHandler(this.MatrixPush_AccountItem_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Avatar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private PictureBox pic_Avatar;
        private MaterialLabel lab_AccountName;
    }
}
