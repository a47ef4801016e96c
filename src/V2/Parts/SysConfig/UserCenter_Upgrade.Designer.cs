namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class UserCenter_Upgrade
    {
        private MaterialSkin.Controls.MaterialLabel labLevel;
        private MaterialSkin.Controls.MaterialLabel labVipEnd;
        private MaterialSkin.Controls.MaterialButton btnOk;

        private void InitializeComponent()
        {
            this.labLevel = new MaterialSkin.Controls.MaterialLabel();
            this.labVipEnd = new MaterialSkin.Controls.MaterialLabel();
            this.btnOk = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // labLevel
            // 
            this.labLevel.Location = new System.Drawing.Point(30, 40);
            this.labLevel.Name = "labLevel";
            this.labLevel.Size = new System.Drawing.Size(340, 24);
            this.labLevel.Text = "当前等级：-";
            // 
            // labVipEnd
            // 
            this.labVipEnd.Location = new System.Drawing.Point(30, 75);
            this.labVipEnd.Name = "labVipEnd";
            this.labVipEnd.Size = new System.Drawing.Size(340, 24);
            this.labVipEnd.Text = "到期时间：-";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 36);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // UserCenter_Upgrade
            // 
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.labLevel);
            this.Controls.Add(this.labVipEnd);
            this.Controls.Add(this.btnOk);
            this.Name = "UserCenter_Upgrade";
            this.Text = "会员升级";
            this.Load += new System.EventHandler(this.UserCenter_Upgrade_Load);
            this.ResumeLayout(false);
        }
    }
}
