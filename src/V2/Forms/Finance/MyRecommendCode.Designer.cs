namespace TikTokHelper.V2.Forms.Finance
{
    partial class MyRecommendCode
    {
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel label1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel_Time;
        private MaterialSkin.Controls.MaterialTextBox2 txtNiceNumber;
        private MaterialSkin.Controls.MaterialButton btnNiceNumber;
        private MaterialSkin.Controls.MaterialButton btnCreateCode;

        private void InitializeComponent()
        {
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.label1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.metroLabel_Time = new MetroFramework.Controls.MetroLabel();
            this.txtNiceNumber = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnNiceNumber = new MaterialSkin.Controls.MaterialButton();
            this.btnCreateCode = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(20, 80);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(100, 24);
            this.materialLabel2.Text = "我的推荐码";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(130, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 24);
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(20, 115);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(100, 24);
            this.materialLabel1.Text = "注册时长";
            // 
            // metroLabel_Time
            // 
            this.metroLabel_Time.Location = new System.Drawing.Point(130, 115);
            this.metroLabel_Time.Name = "metroLabel_Time";
            this.metroLabel_Time.Size = new System.Drawing.Size(250, 24);
            // 
            // txtNiceNumber
            // 
            this.txtNiceNumber.Location = new System.Drawing.Point(20, 155);
            this.txtNiceNumber.Name = "txtNiceNumber";
            this.txtNiceNumber.Size = new System.Drawing.Size(360, 30);
            this.txtNiceNumber.TabIndex = 0;
            // 
            // btnNiceNumber
            // 
            this.btnNiceNumber.Location = new System.Drawing.Point(20, 200);
            this.btnNiceNumber.Name = "btnNiceNumber";
            this.btnNiceNumber.Size = new System.Drawing.Size(170, 36);
            this.btnNiceNumber.TabIndex = 1;
            this.btnNiceNumber.Text = "修改我的选号";
            this.btnNiceNumber.Click += new System.EventHandler(this.btnNiceNumber_Click);
            // 
            // btnCreateCode
            // 
            this.btnCreateCode.Location = new System.Drawing.Point(210, 200);
            this.btnCreateCode.Name = "btnCreateCode";
            this.btnCreateCode.Size = new System.Drawing.Size(170, 36);
            this.btnCreateCode.TabIndex = 2;
            this.btnCreateCode.Text = "修改我的推荐号";
            this.btnCreateCode.Click += new System.EventHandler(this.btnCreateCode_Click);
            // 
            // MyRecommendCode
            // 
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.materialLabel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.materialLabel1);
            this.Controls.Add(this.metroLabel_Time);
            this.Controls.Add(this.txtNiceNumber);
            this.Controls.Add(this.btnNiceNumber);
            this.Controls.Add(this.btnCreateCode);
            this.Name = "MyRecommendCode";
            this.Text = "我的推荐码";
            this.Load += new System.EventHandler(this.MyRecommendCode_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MyRecommendCode_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
