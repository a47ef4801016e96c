namespace TikTokHelper.V2.Forms
{
    partial class User_Login
    {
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
            this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtUserAcount = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.txtPassword = new MaterialSkin.Controls.MaterialMaskedTextBox();
            this.chk_SavePassword = new MaterialSkin.Controls.MaterialCheckbox();
            this.btnLogin = new MaterialSkin.Controls.MaterialButton();
            this.panelBindUserMobile = new System.Windows.Forms.Panel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtUserMobile = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtMobileCode = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnBindMobileSendSms = new MaterialSkin.Controls.MaterialButton();
            this.btnBindMobile = new MaterialSkin.Controls.MaterialButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.register1 = new TikTokHelper.V2.Forms.Register();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.part_ForgetPassword1 = new TikTokHelper.V2.Parts.User.Part_ForgetPassword();
            this.panel1 = new System.Windows.Forms.Panel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtCopright = new MaterialSkin.Controls.MaterialLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.work_BindMobileSendSMS = new System.ComponentModel.BackgroundWorker();
            this.materialTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelLogin.SuspendLayout();
            this.panelBindUserMobile.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Controls.Add(this.tabPage1);
            this.materialTabControl1.Controls.Add(this.tabPage2);
            this.materialTabControl1.Controls.Add(this.tabPage3);
            this.materialTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTabControl1.ImageList = this.imageList1;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelLogin);
            this.tabPage1.Controls.Add(this.panelBindUserMobile);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "登录";
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.materialLabel1);
            this.panelLogin.Controls.Add(this.txtUserAcount);
            this.panelLogin.Controls.Add(this.materialLabel2);
            this.panelLogin.Controls.Add(this.txtPassword);
            this.panelLogin.Controls.Add(this.chk_SavePassword);
            this.panelLogin.Controls.Add(this.btnLogin);
            this.panelLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLogin.Name = "panelLogin";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(30, 30);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(80, 24);
            this.materialLabel1.Text = "账号";
            // 
            // txtUserAcount
            // 
            this.txtUserAcount.Hint = "请输入账号";
            this.txtUserAcount.Location = new System.Drawing.Point(120, 28);
            this.txtUserAcount.Name = "txtUserAcount";
            this.txtUserAcount.Size = new System.Drawing.Size(260, 28);
            this.txtUserAcount.TabIndex = 0;
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(30, 80);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(80, 24);
            this.materialLabel2.Text = "卡密";
            // 
            // txtPassword
            // 
            this.txtPassword.Hint = "请输入卡密";
            this.txtPassword.Location = new System.Drawing.Point(120, 78);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(260, 28);
            this.txtPassword.TabIndex = 1;
            // 
            // chk_SavePassword
            // 
            this.chk_SavePassword.Location = new System.Drawing.Point(120, 120);
            this.chk_SavePassword.Name = "chk_SavePassword";
            this.chk_SavePassword.Size = new System.Drawing.Size(160, 28);
            this.chk_SavePassword.Text = "记住卡密";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(120, 165);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(260, 36);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // panelBindUserMobile
            // 
            this.panelBindUserMobile.Controls.Add(this.materialLabel4);
            this.panelBindUserMobile.Controls.Add(this.txtUserMobile);
            this.panelBindUserMobile.Controls.Add(this.materialLabel5);
            this.panelBindUserMobile.Controls.Add(this.txtMobileCode);
            this.panelBindUserMobile.Controls.Add(this.btnBindMobileSendSms);
            this.panelBindUserMobile.Controls.Add(this.btnBindMobile);
            this.panelBindUserMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBindUserMobile.Name = "panelBindUserMobile";
            this.panelBindUserMobile.Visible = false;
            // 
            // materialLabel4
            // 
            this.materialLabel4.Location = new System.Drawing.Point(30, 30);
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Size = new System.Drawing.Size(80, 24);
            this.materialLabel4.Text = "手机号";
            // 
            // txtUserMobile
            // 
            this.txtUserMobile.Location = new System.Drawing.Point(120, 28);
            this.txtUserMobile.Name = "txtUserMobile";
            this.txtUserMobile.Size = new System.Drawing.Size(260, 28);
            // 
            // materialLabel5
            // 
            this.materialLabel5.Location = new System.Drawing.Point(30, 80);
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(80, 24);
            this.materialLabel5.Text = "验证码";
            // 
            // txtMobileCode
            // 
            this.txtMobileCode.Location = new System.Drawing.Point(120, 78);
            this.txtMobileCode.Name = "txtMobileCode";
            this.txtMobileCode.Size = new System.Drawing.Size(140, 28);
            // 
            // btnBindMobileSendSms
            // 
            this.btnBindMobileSendSms.Location = new System.Drawing.Point(270, 76);
            this.btnBindMobileSendSms.Name = "btnBindMobileSendSms";
            this.btnBindMobileSendSms.Size = new System.Drawing.Size(110, 32);
            this.btnBindMobileSendSms.Text = "发送验证码";
            this.btnBindMobileSendSms.Click += new System.EventHandler(this.btnBindMobileSendSms_Click);
            // 
            // btnBindMobile
            // 
            this.btnBindMobile.Location = new System.Drawing.Point(120, 130);
            this.btnBindMobile.Name = "btnBindMobile";
            this.btnBindMobile.Size = new System.Drawing.Size(260, 36);
            this.btnBindMobile.Text = "绑定手机号";
            this.btnBindMobile.Click += new System.EventHandler(this.btnBindMobile_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.register1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "注册";
            // 
            // register1
            // 
            this.register1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.register1.Name = "register1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.part_ForgetPassword1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "忘记密码";
            // 
            // part_ForgetPassword1
            // 
            this.part_ForgetPassword1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.part_ForgetPassword1.Name = "part_ForgetPassword1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialLabel3);
            this.panel1.Controls.Add(this.txtCopright);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 30);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Location = new System.Drawing.Point(10, 5);
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(60, 20);
            this.materialLabel3.Text = "版权";
            // 
            // txtCopright
            // 
            this.txtCopright.Location = new System.Drawing.Point(70, 5);
            this.txtCopright.Name = "txtCopright";
            this.txtCopright.Size = new System.Drawing.Size(380, 20);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // work_BindMobileSendSMS
            // 
            this.work_BindMobileSendSMS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Work_SendSMS_DoWork);
            this.work_BindMobileSendSMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Work_SendSMS_RunWorkerCompleted);
            // 
            // User_Login
            // 
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.materialTabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "User_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.User_Login_FormClosing);
            this.Load += new System.EventHandler(this.Login_Load);
            this.materialTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelLogin.ResumeLayout(false);
            this.panelBindUserMobile.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
