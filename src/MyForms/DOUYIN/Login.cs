/*
 * Signs the user in to the helper's own service and offers a registration tab with an SMS code
 * countdown. A successful login saves the credentials and flags through AUTO and opens Form_Main.
 * It then applies the server's arguments and ensures a first-run marker file, and registers
 * matching connection strings from the app config. Last, it hides this form and checks for updates
 * on a worker, whose completion stores display settings and shows UpdateNotice. If the saved flag
 * is "True", Load runs the login straight away.
 */
namespace TikTokHelper.MyForms.DOUYIN
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using global::MetroFramework;
    using global::MetroFramework.Forms;
    using Newtonsoft.Json.Linq;
    using TikTokHelper.API;
    using TikTokHelper.Enitys;
    using TikTokHelper.Module;
    using TikTokHelper.MyForms.DOUYIN.XControls;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using TikTokHelper.Sqlite;
    using System.Configuration;
    using System.Data;
    public class Login : MetroFormBase
    {
        /// <summary>
        /// Seconds left on the SMS countdown. Set back to 60 by timer1_Tick when the countdown ends
        /// and by ReSetTimer1.
        /// </summary>
        int leftTime = 60;

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroTabControl tabUserLogin;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private MetroFramework.Controls.MetroTextBox txtLoginUserPwd;
        private MetroFramework.Controls.MetroTextBox txtLoginUserName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTabPage metroTabPage2;
        private MetroFramework.Controls.MetroTile btnLogin;
        private MetroFramework.Controls.MetroTextBox txtRegPwd2;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroButton btnSendSms;
        private MetroFramework.Controls.MetroTextBox txtVerifyCode;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTile btnRegister;
        private MetroFramework.Controls.MetroTextBox txtRegPwd;
        private MetroFramework.Controls.MetroTextBox txtRegMobile;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroTextBox txtInvite;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton btnGetInviteHelp;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker work_CheckUpdate;
        private System.ComponentModel.BackgroundWorker work_SendSMS;
        private MetroFramework.Controls.MetroLink lab_UpdateMsg;
        private MetroFramework.Controls.MetroCheckBox chk_SavePassword;
        private MetroFramework.Controls.MetroTabPage metroTabPage3;
        private TikTokHelper.MyForms.DOUYIN.XControls.ForgetPassword forgetPassword1;
        private MetroFramework.Controls.MetroLabel copyRightText;

        #region 取出分辨率
        /// <summary>
        /// Win32 GDI call. Indexes 8 and 10 are HORZRES and VERTRES, the device's width and height
        /// in pixels.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        public Size GetSizeOfScreen()

        {

            // The device context comes from this form's Graphics, so the size is that of the
            // display the form draws on.
            using (Graphics g = CreateGraphics())

            {

                //取得设备上下文句柄

                IntPtr hdc = g.GetHdc();

                int width = GetDeviceCaps(hdc, 8);

                int height = GetDeviceCaps(hdc, 10);

                return new Size(width, height);

            }

        }
        #endregion

        public Login()
        {
            InitializeComponent();
        }

        private void Work_SendSMS_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The argument is the phone number from btnSendSms_Click,
            // and "as string" turns anything else into null.
            e.Result = API.RegisterLogin.SmsSender(e.Argument as string, true);
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Work_SendSMS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result rethrows if DoWork failed. A result of another type becomes null,
            // and nothing happens.
            var appLoginResponse = e.Result as AppLoginResponse;
            //发送短信
            if (appLoginResponse != null && cv.msgError(appLoginResponse.code, appLoginResponse.msg))
            {
                // Hidden again on success. timer1_Tick brings it back when the countdown reaches
                // zero.
                btnSendSms.Visible = false;
                btnSendSms.Text = "获取验证码";
                //验证成功
                cv.参数设置("Verify1", appLoginResponse.tocken);
                cv.参数设置("Verify2", appLoginResponse.sign);

            }
        }

        private void btnSendSms_Click(object sender, EventArgs e)
        {
            // The empty check comes before the format check, so each failure shows its own
            // message.
            if (string.IsNullOrWhiteSpace(txtRegMobile.Text))
            {
                MetroMessageBox.Show(this, "手机号不能为空！", "提示");
                return;
            }
            if (!IsPhone(txtRegMobile.Text))
            {
                MetroMessageBox.Show(this, "输入的手机号格式不正确！", "提示");
                return;
            }

            // The button is hidden and the countdown starts before the request, so a failed send
            // still waits the full count. A click during a running send restarts nothing but the
            // timer.
            btnSendSms.Visible = false;
            timer1.Start();

            if (!work_SendSMS.IsBusy)
            {
                work_SendSMS.RunWorkerAsync(txtRegMobile.Text);
            }
        }

        /// <summary>
        /// 定时发送信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Trace from 60: the first tick shows (60) and leaves 59, and the sixtieth shows (1)
            // and leaves 0. The sixty-first tick, about 61 s in at the 1000 ms interval, restores
            // the button and stops the timer.
            if (leftTime <= 0)
            {
                btnSendSms.Text = "获取验证码";
                btnSendSms.Visible = true;

                leftTime = 60;

                timer1.Stop();

                timer1.Enabled = false;

            }
            else
            {
                btnSendSms.Text = $"({leftTime})获取验证码";

                leftTime--;
            }
        }

        /// <summary>
        /// Resets the counter and the button only; timer1 keeps its current running state.
        /// </summary>
        private void ReSetTimer1()
        {
            leftTime = 60;
            btnSendSms.Text = "获取验证码";
            btnSendSms.Visible = true;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            //尝试自动登录
            if (AUTO.GetValue("chk_SavePassword") == "True")
            {
                //开始自动登录
                this.chk_SavePassword.Checked = true;
                // btnLogin_Click reads the user name and password from the text boxes, so auto
                // login sends whatever they hold when Load fires.
                this.btnLogin_Click(sender, e);
            }
            else
            {
                this.chk_SavePassword.Checked = false;
            }   
        }

        /// <summary>
        /// Runs on the worker thread. Convert.ToInt32 throws on a non-numeric value, which then
        /// surfaces when e.Result is read.
        /// </summary>
        private void Work_CheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            //连接到远程主机开始检测更新
            e.Result = API.RegisterLogin.CheckUpdate(VersionInfo.Version, Convert.ToInt32(VendorLibrary._自己开发的服务器));

        }

        private void Work_CheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each field equal to "0" is replaced by a default, so a PhotoHeight of "0" is stored
            // as "70", while any other value is stored unchanged.
            dynamic updateModel = e.Result;
            if (updateModel != null)
            {
                AUTO.SetValue("photoHeight", updateModel.PhotoHeight == "0" ? "70" : updateModel.PhotoHeight);
                AUTO.SetValue("photoWidth", updateModel.PhotoWidth == "0" ? "70" : updateModel.PhotoWidth);
                AUTO.SetValue("photoColor", updateModel.PhotoColor == "0" ? "#000000" : updateModel.PhotoColor);
                AUTO.SetValue("datePickerClr", updateModel.DatePickerClr == "0" ? "#5B9BD5" : updateModel.DatePickerClr);
                AUTO.SetValue("datePickerClrText", updateModel.DatePickerClrText == "0" ? "#FFFFFF" : updateModel.DatePickerClrText);
                // The value is cast to string before TryParse. A missing or non-numeric value
                // leaves chatNum at 0, and that 0 is still assigned.
                int.TryParse((string)updateModel.DouYin_ChatNum, out int chatNum);
                this.cv.设置状态集合.聊天间隔条数 = chatNum;

                //拉起更新公告
                UpdateNotice updateNotice = new UpdateNotice();
                updateNotice.Updatemodel = updateModel; 
                // ShowDialog blocks until the notice closes, and only then is the shown-notice
                // entry written under a key built from the product version.
                updateNotice.ShowDialog();

                //保存公告的信息
                cv.Write($"Udate_{Application.ProductVersion}", "1");


            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            String userName = txtLoginUserName.Text;
            String password = txtLoginUserPwd.Text;

            #region 配置sqlite
            // Every line of sqlip.txt is read as UTF-16 and passed on trimmed, blank lines
            // included. The path is built by plain concatenation, so RootDir must end with a
            // separator.
            var path = SqliteComm.RootDir;
            if (File.Exists(path + @"Database/sqlip.txt"))
            {
                using (StreamReader sr = new StreamReader(path + @"Database/sqlip.txt", Encoding.Unicode))
                {

                    string strLine = "";
                    while (strLine != null)
                    {
                        strLine = sr.ReadLine();
                        if (strLine != null)
                        {
                            this.cv.LC_SqlLite_Connect_New(strLine.Trim());
                        }

                    }
                }

            }
            #endregion

            // A synchronous network call on the UI thread; the form does not respond until it
            // returns.
            var appLoginResponse = API.RegisterLogin.Login(userName, password);

            if (appLoginResponse.success)
            {
                // UserName is stored twice, trimmed first and then raw, so the raw text is what
                // remains. The password is stored as typed.
                AUTO.SetAutoIncreaseString(Form_Main.AUTO_INC_STRING_NAME);
                AUTO.SetValue("UserName", txtLoginUserName.Text.Trim());
                AUTO.SetValue("UserToken", appLoginResponse.tocken);
                AUTO.SetValue("chk_SavePassword", this.chk_SavePassword.Checked.ToString());
                AUTO.SetValue("LoginResponse", appLoginResponse.ToJsonString());

                AUTO.SetValue("Password", password);
                AUTO.SetValue("UserName", userName);

                AUTO.SetAutoIncreaseString(Form_Main.AUTO_INC_STRING_NAME);

                //加载主面板
                Form_Main frmMain = new Form_Main();
                // Show raises Form_Main's Load before this method goes on, so that code runs
                // before the arguments and connection strings below are applied.
                frmMain.Show();

                // Arguments are matched by title. For "获取ck方式", 显示 becomes false only when the
                // content is exactly "app获取". The numeric ones use TryParse, so text gives 0. A
                // repeated title is applied again, and the last one wins.
                foreach (var li in appLoginResponse.arguments)
                {
                    if (li.title == "获取ck方式") {
                        cv.设置状态集合.显示 = li.content == "app获取" ? false : true ;
                    }

                    if (li.title == "抖音ck保留时间")
                    {
                        int.TryParse(li.content, out int chat);
                        cv.设置状态集合.自动发布视频刷新ck天数 = chat;
                    }

                    if (li.title == "聊天间隔")
                    {
                        int.TryParse(li.content, out int chat);
                        cv.设置状态集合.聊天间隔条数 = chat;
                    }
                }

                // The first-run marker is written once, relative to the working directory, holding
                // the current time in milliseconds under firstRunTime. An existing file is never
                // rewritten.
                if (!File.Exists(@"dyserver/runUpdateID.txt"))
                {
                    var runTimeObj = new Dictionary<string, long>();
                    runTimeObj.Add("firstRunTime", DateTime.Now.GetTimestampInMillis());
                    
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(@"dyserver");

                    File.WriteAllText(@"dyserver/runUpdateID.txt", runTimeObj.ToJson());
                }

                //获取数据库列表访问
                SysOptions sysOptions = new SysOptions();
                // cv.SYSOption is assigned only when saved JSON exists, and in that case the
                // parsed object replaces these defaults entirely.
                sysOptions.close = "1";
                sysOptions.open_option.close_remote = "1";

                var json_options = cv.GetValue("save_SYSOption");
                if (!string.IsNullOrWhiteSpace(json_options))
                {
                    sysOptions = json_options.ParseJSONStr<SysOptions>();
                    cv.SYSOption = sysOptions;
                }
                var config_Set = ConfigurationManager.AppSettings;
                // Every appSettings value has amConn followed by the app id, and that same text
                // followed by the release suffix, rewritten to amConn0. Only values then
                // containing amConn0 are passed on. The plain replacement runs first, so a value
                // with the id plus the suffix is already caught by it.
                foreach (var key in config_Set.AllKeys)
                {
                        var connVal = config_Set[key].ToSafeString();

                        connVal = connVal.Replace($"amConn{cv.appId}", "amConn0");
                        connVal = connVal.Replace($"amConn{cv.appId + DataOperInType.正式版.GetEnumDescription()}", "amConn0");


                        if (connVal.Contains("amConn0"))
                        {
                            cv.LC_SqlLite_Connect_New(connVal);
                        }
                }



                #region 检查更新
                // Hidden rather than closed, so the worker's completion handler can still run on
                // this form and show the notice.
                this.Hide();
                this.work_CheckUpdate.RunWorkerAsync();



                #endregion

            }
            else
            {
                // On failure nothing is saved and the server's message is shown.
                MetroMessageBox.Show(this, "登录失败：" + appLoginResponse.msg, "失败");
            }       
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
        }

        private void metroLabel8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Routes to the same handler as the help button.
        /// </summary>
        private void metroLabel9_Click(object sender, EventArgs e)
        {
            //获取邀请码微信
            btnGetInviteHelp_Click(sender, e);
        }

        private void btnGetInviteHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("加微信【demo_wx01】，邀请码为：000000");
        }

        /// <summary>
        /// Runs synchronously on the UI thread and, unlike the worker path, stores no settings. The
        /// notice appears only when a model comes back.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            var updateModel = API.RegisterLogin.CheckUpdate(VersionInfo.Version, cv.RotateKey0());

            //拉起更新公告
            UpdateNotice updateNotice = new UpdateNotice();
            if (updateModel != null)
            {
                updateNotice.Updatemodel = updateModel;
                updateNotice.ShowDialog();
            }
        }

        private void metroLink1_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets timer1 to 1000 ms, the base for the 60-tick countdown, and attaches both workers'
        /// DoWork and completion handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabUserLogin = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.txtLoginUserPwd = new MetroFramework.Controls.MetroTextBox();
            this.txtLoginUserName = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnLogin = new MetroFramework.Controls.MetroTile();
            this.chk_SavePassword = new MetroFramework.Controls.MetroCheckBox();
            this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.txtRegPwd2 = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btnSendSms = new MetroFramework.Controls.MetroButton();
            this.txtVerifyCode = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.btnRegister = new MetroFramework.Controls.MetroTile();
            this.txtRegPwd = new MetroFramework.Controls.MetroTextBox();
            this.txtRegMobile = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.txtInvite = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.btnGetInviteHelp = new MetroFramework.Controls.MetroButton();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroTabPage3 = new MetroFramework.Controls.MetroTabPage();
            this.forgetPassword1 = new TikTokHelper.MyForms.DOUYIN.XControls.ForgetPassword();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.work_CheckUpdate = new System.ComponentModel.BackgroundWorker();
            this.work_SendSMS = new System.ComponentModel.BackgroundWorker();
            this.lab_UpdateMsg = new MetroFramework.Controls.MetroLink();
            this.copyRightText = new MetroFramework.Controls.MetroLabel();
            this.tabUserLogin.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            this.metroTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabUserLogin
            // 
            this.tabUserLogin.Controls.Add(this.metroTabPage1);
            this.tabUserLogin.Controls.Add(this.metroTabPage2);
            this.tabUserLogin.Controls.Add(this.metroTabPage3);
            this.tabUserLogin.Location = new System.Drawing.Point(20, 60);
            this.tabUserLogin.Name = "tabUserLogin";
            this.tabUserLogin.Size = new System.Drawing.Size(420, 330);
            this.tabUserLogin.TabIndex = 0;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.metroLabel1);
            this.metroTabPage1.Controls.Add(this.txtLoginUserName);
            this.metroTabPage1.Controls.Add(this.metroLabel2);
            this.metroTabPage1.Controls.Add(this.txtLoginUserPwd);
            this.metroTabPage1.Controls.Add(this.chk_SavePassword);
            this.metroTabPage1.Controls.Add(this.btnLogin);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Text = "登录";
            // 
            // txtLoginUserPwd
            // 
            this.txtLoginUserPwd.Location = new System.Drawing.Point(120, 73);
            this.txtLoginUserPwd.Name = "txtLoginUserPwd";
            this.txtLoginUserPwd.Size = new System.Drawing.Size(240, 26);
            this.txtLoginUserPwd.PasswordChar = '*';
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.Location = new System.Drawing.Point(120, 28);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(240, 26);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(30, 75);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(80, 24);
            this.metroLabel2.Text = "密码";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(30, 30);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(80, 24);
            this.metroLabel1.Text = "用户名";
            // 
            // btnLogin
            // 
            this.btnLogin.ActiveControl = null;
            this.btnLogin.Location = new System.Drawing.Point(120, 150);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(240, 44);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // chk_SavePassword
            // 
            this.chk_SavePassword.AutoSize = true;
            this.chk_SavePassword.Location = new System.Drawing.Point(120, 115);
            this.chk_SavePassword.Name = "chk_SavePassword";
            this.chk_SavePassword.Size = new System.Drawing.Size(160, 24);
            this.chk_SavePassword.Text = "记住密码";
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.metroLabel3);
            this.metroTabPage2.Controls.Add(this.txtRegMobile);
            this.metroTabPage2.Controls.Add(this.metroLabel4);
            this.metroTabPage2.Controls.Add(this.txtRegPwd);
            this.metroTabPage2.Controls.Add(this.metroLabel6);
            this.metroTabPage2.Controls.Add(this.txtRegPwd2);
            this.metroTabPage2.Controls.Add(this.metroLabel5);
            this.metroTabPage2.Controls.Add(this.txtVerifyCode);
            this.metroTabPage2.Controls.Add(this.btnSendSms);
            this.metroTabPage2.Controls.Add(this.metroLabel7);
            this.metroTabPage2.Controls.Add(this.txtInvite);
            this.metroTabPage2.Controls.Add(this.btnGetInviteHelp);
            this.metroTabPage2.Controls.Add(this.metroLabel9);
            this.metroTabPage2.Controls.Add(this.btnRegister);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Text = "注册";
            // 
            // txtRegPwd2
            // 
            this.txtRegPwd2.Location = new System.Drawing.Point(120, 83);
            this.txtRegPwd2.Name = "txtRegPwd2";
            this.txtRegPwd2.Size = new System.Drawing.Size(240, 26);
            this.txtRegPwd2.PasswordChar = '*';
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(30, 85);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(80, 24);
            this.metroLabel6.Text = "确认密码";
            // 
            // btnSendSms
            // 
            this.btnSendSms.Location = new System.Drawing.Point(260, 117);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(100, 28);
            this.btnSendSms.Text = "获取验证码";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // txtVerifyCode
            // 
            this.txtVerifyCode.Location = new System.Drawing.Point(120, 118);
            this.txtVerifyCode.Name = "txtVerifyCode";
            this.txtVerifyCode.Size = new System.Drawing.Size(130, 26);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(30, 120);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(80, 24);
            this.metroLabel5.Text = "验证码";
            // 
            // btnRegister
            // 
            this.btnRegister.ActiveControl = null;
            this.btnRegister.Location = new System.Drawing.Point(120, 212);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(240, 40);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtRegPwd
            // 
            this.txtRegPwd.Location = new System.Drawing.Point(120, 48);
            this.txtRegPwd.Name = "txtRegPwd";
            this.txtRegPwd.Size = new System.Drawing.Size(240, 26);
            this.txtRegPwd.PasswordChar = '*';
            // 
            // txtRegMobile
            // 
            this.txtRegMobile.Location = new System.Drawing.Point(120, 13);
            this.txtRegMobile.Name = "txtRegMobile";
            this.txtRegMobile.Size = new System.Drawing.Size(240, 26);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(30, 15);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(80, 24);
            this.metroLabel3.Text = "手机号";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(30, 50);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(80, 24);
            this.metroLabel4.Text = "密码";
            // 
            // txtInvite
            // 
            this.txtInvite.Location = new System.Drawing.Point(120, 153);
            this.txtInvite.Name = "txtInvite";
            this.txtInvite.Size = new System.Drawing.Size(200, 26);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(30, 155);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(80, 24);
            this.metroLabel7.Text = "邀请码";
            // 
            // btnGetInviteHelp
            // 
            this.btnGetInviteHelp.Location = new System.Drawing.Point(330, 152);
            this.btnGetInviteHelp.Name = "btnGetInviteHelp";
            this.btnGetInviteHelp.Size = new System.Drawing.Size(30, 28);
            this.btnGetInviteHelp.Text = "?";
            this.btnGetInviteHelp.Click += new System.EventHandler(this.btnGetInviteHelp_Click);
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new System.Drawing.Point(120, 185);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(200, 20);
            this.metroLabel9.Text = "获取邀请码";
            this.metroLabel9.Click += new System.EventHandler(this.metroLabel9_Click);
            // 
            // metroTabPage3
            // 
            this.metroTabPage3.Controls.Add(this.forgetPassword1);
            this.metroTabPage3.Name = "metroTabPage3";
            this.metroTabPage3.Text = "忘记密码";
            // 
            // forgetPassword1
            // 
            this.forgetPassword1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forgetPassword1.Name = "forgetPassword1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // work_CheckUpdate
            // 
            this.work_CheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Work_CheckUpdate_DoWork);
            this.work_CheckUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Work_CheckUpdate_RunWorkerCompleted);
            // 
            // work_SendSMS
            // 
            this.work_SendSMS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Work_SendSMS_DoWork);
            this.work_SendSMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Work_SendSMS_RunWorkerCompleted);
            // 
            // lab_UpdateMsg
            // 
            this.lab_UpdateMsg.Location = new System.Drawing.Point(20, 395);
            this.lab_UpdateMsg.Name = "lab_UpdateMsg";
            this.lab_UpdateMsg.Size = new System.Drawing.Size(300, 20);
            this.lab_UpdateMsg.Click += new System.EventHandler(this.metroLink1_Click);
            // 
            // copyRightText
            // 
            this.copyRightText.AutoSize = true;
            this.copyRightText.Location = new System.Drawing.Point(20, 420);
            this.copyRightText.Name = "copyRightText";
            this.copyRightText.Size = new System.Drawing.Size(300, 20);
            // 
            // Login
            // 
            this.Controls.Add(this.tabUserLogin);
            this.Controls.Add(this.lab_UpdateMsg);
            this.Controls.Add(this.copyRightText);
            this.ClientSize = new System.Drawing.Size(460, 450);
            this.Name = "Login";
            this.Text = "用户登录";
            this.Load += new System.EventHandler(this.Login_Load);
            this.tabUserLogin.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage1.PerformLayout();
            this.metroTabPage2.ResumeLayout(false);
            this.metroTabPage2.PerformLayout();
            this.metroTabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
