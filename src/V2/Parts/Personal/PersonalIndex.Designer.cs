namespace TikTokHelper.V2.Parts.Personal
{
    partial class PersonalIndex
    {
        private NnoticeBar nnoticeBar1;
        private System.Windows.Forms.FlowLayoutPanel panelUser;
        private MaterialSkin.Controls.MaterialLabel labUserInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MaterialSkin.Controls.MaterialButton btnReload;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialButton materialButton2;
        private MaterialSkin.Controls.MaterialButton btnBuyNow;
        private MaterialSkin.Controls.MaterialButton btnRenew;
        private MaterialSkin.Controls.MaterialButton btnActivation;
        private MaterialSkin.Controls.MaterialButton btnMyRecommendCode;
        private MaterialSkin.Controls.MaterialButton btnWithdraw;
        private System.Windows.Forms.Panel panelXiaoGUo;

        private void InitializeComponent()
        {
            this.nnoticeBar1 = new NnoticeBar();
            this.panelUser = new System.Windows.Forms.FlowLayoutPanel();
            this.labUserInfo = new MaterialSkin.Controls.MaterialLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnReload = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.materialButton2 = new MaterialSkin.Controls.MaterialButton();
            this.btnBuyNow = new MaterialSkin.Controls.MaterialButton();
            this.btnRenew = new MaterialSkin.Controls.MaterialButton();
            this.btnActivation = new MaterialSkin.Controls.MaterialButton();
            this.btnMyRecommendCode = new MaterialSkin.Controls.MaterialButton();
            this.btnWithdraw = new MaterialSkin.Controls.MaterialButton();
            this.panelXiaoGUo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // nnoticeBar1
            // 
            this.nnoticeBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.nnoticeBar1.Name = "nnoticeBar1";
            this.nnoticeBar1.Size = new System.Drawing.Size(1000, 30);
            // 
            // panelUser
            // 
            this.panelUser.Controls.Add(this.pictureBox1);
            this.panelUser.Controls.Add(this.labUserInfo);
            this.panelUser.Controls.Add(this.btnBuyNow);
            this.panelUser.Controls.Add(this.btnRenew);
            this.panelUser.Controls.Add(this.btnActivation);
            this.panelUser.Controls.Add(this.btnMyRecommendCode);
            this.panelUser.Controls.Add(this.btnWithdraw);
            this.panelUser.Controls.Add(this.btnReload);
            this.panelUser.Controls.Add(this.materialButton1);
            this.panelUser.Controls.Add(this.materialButton2);
            this.panelUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(1000, 48);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox_Click);
            // 
            // labUserInfo
            // 
            this.labUserInfo.Name = "labUserInfo";
            this.labUserInfo.Size = new System.Drawing.Size(220, 40);
            this.labUserInfo.Text = "余额：-";
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(110, 36);
            this.btnBuyNow.TabIndex = 3;
            this.btnBuyNow.Text = "购买会员";
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // btnRenew
            // 
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new System.Drawing.Size(110, 36);
            this.btnRenew.TabIndex = 4;
            this.btnRenew.Text = "老用户续费";
            this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
            // 
            // btnActivation
            // 
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.Size = new System.Drawing.Size(110, 36);
            this.btnActivation.TabIndex = 5;
            this.btnActivation.Text = "激活";
            this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
            // 
            // btnMyRecommendCode
            // 
            this.btnMyRecommendCode.Name = "btnMyRecommendCode";
            this.btnMyRecommendCode.Size = new System.Drawing.Size(110, 36);
            this.btnMyRecommendCode.TabIndex = 6;
            this.btnMyRecommendCode.Text = "我的推荐码";
            this.btnMyRecommendCode.Click += new System.EventHandler(this.btnMyRecommendCode_Click);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(110, 36);
            this.btnWithdraw.TabIndex = 7;
            this.btnWithdraw.Text = "提现";
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // btnReload
            // 
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(80, 36);
            this.btnReload.TabIndex = 0;
            this.btnReload.Text = "刷新";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // materialButton1
            // 
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(120, 36);
            this.materialButton1.TabIndex = 1;
            this.materialButton1.Text = "浏览器打开";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // materialButton2
            // 
            this.materialButton2.Name = "materialButton2";
            this.materialButton2.Size = new System.Drawing.Size(80, 36);
            this.materialButton2.TabIndex = 2;
            this.materialButton2.Text = "百度";
            this.materialButton2.Click += new System.EventHandler(this.materialButton2_Click);
            // 
            // panelXiaoGUo
            // 
            this.panelXiaoGUo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelXiaoGUo.Name = "panelXiaoGUo";
            // 
            // PersonalIndex
            // 
            this.Controls.Add(this.panelXiaoGUo);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.nnoticeBar1);
            this.Name = "PersonalIndex";
            this.Size = new System.Drawing.Size(1000, 700);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
