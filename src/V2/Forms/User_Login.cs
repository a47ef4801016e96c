/*
 * Login window. On load it first checks the server version and stops if an update was announced.
 * Otherwise it reads [Login] from config.ini to open a notice page in an embedded browser and,
 * when Login is true, fills the saved credentials and clicks login. A failed login flagged
 * IsNeedReg switches to the bind-mobile panel. There an SMS code is sent on a BackgroundWorker
 * with a 60-second countdown held in timer1 and the send button's Tag, and BindUserMoble binds the
 * number. Both successful routes save or clear the remembered credentials through SaveLogin, store
 * the account and password as machine-level environment variables, and show an Index window.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using MetroFramework;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Parts.User;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Forms
{
    public partial class User_Login : MaterialSkin.Controls.MaterialForm
    {
        System.ComponentModel.BackgroundWorker work_BindMobileSendSMS;
        private CefSharp.WinForms.ChromiumWebBrowser browser;

        public User_Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new RequestContext gives this browser its own cookie store. The token cookie, whose
        /// value is the URL followed by BaseSystem.BaseToken, is set in that store before the
        /// browser is created with it, and the browser is then docked to fill the form.
        /// </summary>
        private async void LoadNoticeUrl(string openUrl)
        {
            var requestContext = new CefSharp.RequestContext();
            requestContext.GetCookieManager(null).SetCookie(openUrl, new CefSharp.Cookie() { Name = "token", Value = openUrl + $"{BaseSystem.BaseToken}" }, null);
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser(openUrl, requestContext);
            this.Controls.Add(this.browser);
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.RequestHandler = new ApiRequestHandler();

        }

        /// <summary>
        /// Seconds left on the bind-mobile send button, recomputed each tick from the Tag deadline.
        /// </summary>
        int leftTime;
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialTabControl materialTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage3;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialTextBox2 txtUserAcount;
        private MaterialSkin.Controls.MaterialMaskedTextBox txtPassword;
        private MaterialSkin.Controls.MaterialButton btnLogin;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel txtCopright;
        private MaterialSkin.Controls.MaterialCheckbox chk_SavePassword;
        private TikTokHelper.V2.Parts.User.Part_ForgetPassword part_ForgetPassword1;
        private Register register1;
        private MaterialSkin.Controls.MaterialTextBox2 txtUserMobile;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialTextBox2 txtMobileCode;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialButton btnBindMobileSendSms;
        private System.Windows.Forms.Timer timer1;
        private MaterialSkin.Controls.MaterialButton btnBindMobile;
        private System.Windows.Forms.Panel panelBindUserMobile;
        private System.Windows.Forms.Panel panelLogin;
        private System.Windows.Forms.Panel panel1;

        private void User_Login_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Sends to the untrimmed text of txtUserMobile through BaseSystem.API and returns the
        /// result through e.Result.
        /// </summary>
        private void Work_SendSMS_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TikTokHelper.Helpers.ApiResult api = BaseSystem.API.SendSms(txtUserMobile.Text);
            e.Result = api;
        }

        /// <summary>
        /// Only a successful send starts a countdown, and the deadline goes into Tag before the
        /// timer starts because each tick casts it to DateTime. A failure shows nothing here.
        /// </summary>
        private void Work_SendSMS_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            TikTokHelper.Helpers.ApiResult api = e.Result as TikTokHelper.Helpers.ApiResult;
            if (api.Success)
            {
                this.btnBindMobileSendSms.Tag = DateTime.Now.AddSeconds(60);
                this.timer1.Start();
            }
        }

        /// <summary>
        /// Runs the version query on a thread-pool thread. It returns true only when the query
        /// succeeded and the server version differs from BaseSystem.LocalVersion. pop_times 0 shows
        /// an information box and starts a download on OK. pop_times 1 shows a stop box, downloads
        /// on OK, then exits. Any other value shows nothing but still returns true.
        /// </summary>
        async Task<bool> IsUpgrade()
        {
            var result = false;
            await Task.Run(() =>
            {
                var ver = BaseSystem.API.GetVersionInfo();
                if (ver.Success == false)
                {
                    return;
                }
                if (ver.Version != BaseSystem.LocalVersion)
                {
                    var msg = ver.Description;
                    if (ver.pop_times == 0)
                    {
                        var ds = MessageBox.Show(ver.msg + '\n' + msg, "可更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (ds == DialogResult.OK)
                        {
                            ShareHelper.Download2("http://file.example/download/admin/jiaocheng.exe");
                        }

                    }
                    if (ver.pop_times == 1)
                    {
                        var ds = MessageBox.Show(ver.msg + '\n' + msg, "强制更新提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (ds == DialogResult.OK)
                        {
                            ShareHelper.Download2("http://file.example/download/admin/jiaocheng.exe");

                        }
                        // Runs after the box closes whatever it returned, ending the process with
                        // code 0 before IsUpgrade can return.
                        Environment.Exit(0);
                    }


                    result = true;
                }
            });
            return result;
        }
        /// <summary>
        /// Any version mismatch returns before config.ini is read, so neither the notice page nor
        /// auto-login runs. Convert.ToBoolean throws on a value other than true or false
        /// (case-insensitive), for example an empty string. Because LoadNotice is read first, a bad
        /// LoadNotice also skips reading Login, and the catch leaves the form for manual login.
        /// </summary>
        private async void Login_Load(object sender, EventArgs e)
        {
            var upgrade = await IsUpgrade();
            if (upgrade)
            {
                return;
            }
            try
            {

                TikTokHelper.V2.V2Common.IniFileHelper iniFileHelper = new V2Common.IniFileHelper("config.ini");

                string openUrl = iniFileHelper.IniReadValue("Login", "OpenUrl");
                bool load = Convert.ToBoolean(iniFileHelper.IniReadValue("Login", "LoadNotice"));
                bool login = Convert.ToBoolean(iniFileHelper.IniReadValue("Login", "Login"));
                // The checkbox mirrors the saved flag, so an automatic login saves the credentials
                // again through SaveLogin.
                this.chk_SavePassword.Checked = login;

                if (load)
                {
                    this.LoadNoticeUrl(openUrl);
                }
                if (login)
                {
                    this.txtUserAcount.Text = iniFileHelper.IniReadValue("Login", "UId");
                    this.txtPassword.Text = iniFileHelper.IniReadValue("Login", "Pwd");
                    // Raises btnLogin's Click as though the user had pressed it, running the
                    // normal login path with the filled fields.
                    this.btnLogin.PerformClick();
                }

            }
            catch (Exception e2)
            {

            }
        }

        /// <summary>
        /// The network check via Network.sendToP2p comes first, then the trimmed account and
        /// password must be non-empty. The Login delegate runs synchronously on the UI thread, and
        /// the result splits three ways: failure with IsNeedReg opens the bind panel, success saves
        /// the login and opens Index, and any other failure shows the message and keeps the login
        /// panel.
        /// </summary>
        private void materialButton1_Click(object sender, EventArgs e)
        {
            if (!this.DomainIp())
            {
                MaterialMessageBox.Show("无法连接到服务器通道，请检查网络代理选项是否设置正确");
                return;
            }
            string account = this.txtUserAcount.Text.TrimSafe();
            if (string.IsNullOrEmpty(account))
            {
                MaterialMessageBox.Show("请先输入正确的账号");
                return;
            }
            string text = this.txtPassword.Text.TrimSafe();
            if (string.IsNullOrEmpty(text))
            {
                MaterialMessageBox.Show("请先输入正确的卡密");
                return;
            }

            {
                base.Cursor = Cursors.WaitCursor;
                Login task = API_Helper.Login;
                TikTokHelper.Helpers.ApiResult API = task(account, text);
                if (!API.Success && API.IsNeedReg)
                {
                    this.panelLogin.Visible = false;
                    this.panelBindUserMobile.Visible = true;
                    this.txtUserMobile.Focus();
                    base.Cursor = Cursors.Default;
                }
                else if (API.Success)
                {
                    this.SaveLogin(account, text);
                    Environment.SetEnvironmentVariable("UId", account, EnvironmentVariableTarget.Machine);
                    Environment.SetEnvironmentVariable("Pwd", text, EnvironmentVariableTarget.Machine);
                    // After a successful login the number is bound only when the mobile field is
                    // non-blank and differs from the account; a failed binding is reported, but
                    // the login continues.
                    if (!account.Equals(this.txtUserMobile.Text.TrimSafe()) && this.txtUserMobile.Text.TrimSafe().Length > 0)
                    {
                        var res = BaseSystem.API.Bind_mobile(this.txtUserMobile.Text.Trim());
                        if (res.Success == false)
                        {
                            MaterialMessageBox.Show("绑定手机号失败：" + res.Message);
                        }
                    }
                    var form1 = new Index();
                    form1.Show();
                    this.Close();
                    base.Cursor = Cursors.Default;
                }
                else
                {
                    this.panelLogin.Visible = true;
                    this.panelBindUserMobile.Visible = false;
                    MaterialMessageBox.Show((API == null) ? "未知原因登陆失败" : API.Message);
                    base.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 记住卡密：勾选时把账号和卡密写入 config.ini [Login]，下次打开自动登录；不勾选时清除
        /// </summary>
        private void SaveLogin(string account, string pwd)
        {
            var iniFileHelper = new V2Common.IniFileHelper("config.ini");
            bool save = this.chk_SavePassword.Checked;
            // bool.ToString gives "True" or "False", and lowercasing stores "true" or "false",
            // which Convert.ToBoolean in Login_Load parses back.
            iniFileHelper.IniWriteValue("Login", "Login", save.ToString().ToLower());
            iniFileHelper.IniWriteValue("Login", "UId", save ? account : "");
            iniFileHelper.IniWriteValue("Login", "Pwd", save ? pwd : "");
        }

        /// <summary>
        /// Needs a non-blank number and an idle worker. A running countdown does not block a new
        /// send here, unlike Register.
        /// </summary>
        private void btnBindMobileSendSms_Click(object sender, EventArgs e)
        {
            if (this.txtUserMobile.Text.TrimSafe().Length == 0)
            {

                MaterialMessageBox.Show("请输入手机号码");
                return;
            }
            if (this.work_BindMobileSendSMS.IsBusy)
            {
                return;
            }
            this.work_BindMobileSendSMS.RunWorkerAsync();
        }

        /// <summary>
        /// Same countdown as Register. With a deadline 60 s ahead, the first tick after about 1 s
        /// shows "59秒", and the tick that leaves leftTime at 0 or below resets the text and stops
        /// the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime dateTime = (DateTime)this.btnBindMobileSendSms.Tag;
            MaterialButton button = this.btnBindMobileSendSms;
            TimeSpan timeSpan = dateTime - DateTime.Now;
            this.leftTime = timeSpan.Seconds;
            button.Text = this.leftTime + "秒";
            this.leftTime--;
            if (this.leftTime <= 0)
            {
                this.btnBindMobileSendSms.Text = "发送验证码";
                this.timer1.Stop();
            }
        }

        /// <summary>
        /// Clears the countdown and restores the button text, leaving the Tag deadline in place.
        /// </summary>
        private void ReSetTimer1()
        {
            this.leftTime = 0;
            this.timer1.Stop();
            this.btnBindMobileSendSms.Text = "发送验证码";
        }

        /// <summary>
        /// The account field is sent as the card id with the trimmed mobile and code. On failure a
        /// blank server message is replaced by errorMessage from the out parameter, or by the
        /// message again if that is null. Success saves the login, sets the environment variables,
        /// shows the shared Index.Instance and closes this form.
        /// </summary>
        private void btnBindMobile_Click(object sender, EventArgs e)
        {
            if (this.txtUserMobile.Text.TrimSafe().Length == 0 || this.txtMobileCode.Text.TrimSafe().Length == 0)
            {
                MaterialMessageBox.Show("手机号和密码不能为空");
                return;
            }
            string cardId = this.txtUserAcount.Text.TrimSafe();
            string mobile = this.txtUserMobile.Text.TrimSafe();
            string code = this.txtMobileCode.Text.TrimSafe();
            this.Cursor = Cursors.WaitCursor;
            TikTokHelper.Helpers.ApiResult API = API_Helper.BindUserMoble(out string errorMessage, cardId, mobile, code);
            if (!API.Success)
            {
                string text2 = API.Message;
                MaterialMessageBox.Show((text2.TrimSafe().Length==0)?(errorMessage ?? API.Message):API.Message);
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.SaveLogin(cardId, this.txtPassword.Text.TrimSafe());
                Environment.SetEnvironmentVariable("UId", this.txtUserAcount.Text, EnvironmentVariableTarget.Machine);
                Environment.SetEnvironmentVariable("Pwd", this.txtPassword.Text, EnvironmentVariableTarget.Machine);
                Index.Instance.Show();
                base.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns Network.sendToP2p's result; false makes the login click stop with a network
        /// message.
        /// </summary>
        private bool DomainIp()
        {
            return Network.sendToP2p();
        }
    }
}
