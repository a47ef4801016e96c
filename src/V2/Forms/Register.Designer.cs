namespace TikTokHelper.V2.Forms
{
    partial class Register
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern System.IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, System.IntPtr lpInitData);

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
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtRegMobile = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.txtVerifyCode = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSendSms = new MaterialSkin.Controls.MaterialButton();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtRegPwd = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtRegPwd2 = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtInvite = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.btnRegister = new MaterialSkin.Controls.MaterialButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.work_SendSMS = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(30, 20);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(80, 24);
            this.materialLabel1.Text = "手机号";
            // 
            // txtRegMobile
            // 
            this.txtRegMobile.Location = new System.Drawing.Point(120, 18);
            this.txtRegMobile.Name = "txtRegMobile";
            this.txtRegMobile.Size = new System.Drawing.Size(260, 28);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(30, 60);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(80, 24);
            this.materialLabel2.Text = "验证码";
            // 
            // txtVerifyCode
            // 
            this.txtVerifyCode.Location = new System.Drawing.Point(120, 58);
            this.txtVerifyCode.Name = "txtVerifyCode";
            this.txtVerifyCode.Size = new System.Drawing.Size(140, 28);
            // 
            // btnSendSms
            // 
            this.btnSendSms.Location = new System.Drawing.Point(270, 56);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(110, 32);
            this.btnSendSms.Text = "发送验证码";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Location = new System.Drawing.Point(30, 100);
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(80, 24);
            this.materialLabel3.Text = "密码";
            // 
            // txtRegPwd
            // 
            this.txtRegPwd.Location = new System.Drawing.Point(120, 98);
            this.txtRegPwd.Name = "txtRegPwd";
            this.txtRegPwd.PasswordChar = '*';
            this.txtRegPwd.Size = new System.Drawing.Size(260, 28);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Location = new System.Drawing.Point(30, 140);
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Size = new System.Drawing.Size(80, 24);
            this.materialLabel4.Text = "确认密码";
            // 
            // txtRegPwd2
            // 
            this.txtRegPwd2.Location = new System.Drawing.Point(120, 138);
            this.txtRegPwd2.Name = "txtRegPwd2";
            this.txtRegPwd2.PasswordChar = '*';
            this.txtRegPwd2.Size = new System.Drawing.Size(260, 28);
            // 
            // materialLabel5
            // 
            this.materialLabel5.Location = new System.Drawing.Point(30, 180);
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(80, 24);
            this.materialLabel5.Text = "邀请码";
            // 
            // txtInvite
            // 
            this.txtInvite.Location = new System.Drawing.Point(120, 178);
            this.txtInvite.Name = "txtInvite";
            this.txtInvite.Size = new System.Drawing.Size(260, 28);
            // 
            // materialLabel6
            // 
            this.materialLabel6.Location = new System.Drawing.Point(120, 210);
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Size = new System.Drawing.Size(260, 20);
            this.materialLabel6.Text = "邀请码可不填";
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(120, 240);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(260, 36);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // work_SendSMS
            // 
            this.work_SendSMS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Work_SendSMS_DoWork);
            this.work_SendSMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Work_SendSMS_RunWorkerCompleted);
            // 
            // Register
            // 
            this.Controls.Add(this.materialLabel1);
            this.Controls.Add(this.txtRegMobile);
            this.Controls.Add(this.materialLabel2);
            this.Controls.Add(this.txtVerifyCode);
            this.Controls.Add(this.btnSendSms);
            this.Controls.Add(this.materialLabel3);
            this.Controls.Add(this.txtRegPwd);
            this.Controls.Add(this.materialLabel4);
            this.Controls.Add(this.txtRegPwd2);
            this.Controls.Add(this.materialLabel5);
            this.Controls.Add(this.txtInvite);
            this.Controls.Add(this.materialLabel6);
            this.Controls.Add(this.btnRegister);
            this.Name = "Register";
            this.Size = new System.Drawing.Size(440, 300);
            this.Load += new System.EventHandler(this.Register_Load);
            this.ResumeLayout(false);
        }
    }
}
