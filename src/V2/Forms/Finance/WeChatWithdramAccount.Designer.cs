namespace TikTokHelper.V2.Forms.Finance
{
    partial class WeChatWithdramAccount
    {
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private System.Windows.Forms.PictureBox picWechatQrCode;

        private void InitializeComponent()
        {
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.picWechatQrCode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWechatQrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(360, 30);
            this.materialLabel1.Text = "请用微信扫码绑定提现账户";
            // 
            // picWechatQrCode
            // 
            this.picWechatQrCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picWechatQrCode.Name = "picWechatQrCode";
            this.picWechatQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picWechatQrCode.TabStop = false;
            // 
            // WeChatWithdramAccount
            // 
            this.ClientSize = new System.Drawing.Size(360, 400);
            this.Controls.Add(this.picWechatQrCode);
            this.Controls.Add(this.materialLabel1);
            this.Name = "WeChatWithdramAccount";
            this.Text = "绑定微信提现账户";
            this.Load += new System.EventHandler(this.WeChatWithdramAccount_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeChatWithdramAccount_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWechatQrCode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
