/*
 * Hosts a browser whose page reports progress through its document title. Browser_TitleChanged
 * watches for two fixed titles and writes flags to the [Login] section of config.ini. The first
 * sets LoadNotice to false and hides the form, and the second sets Login to true and ends the
 * process. Closing the window instead sets Login to false before ending the process. Load
 * subscribes to title changes and installs ApiRequestHandler as the request handler.
 */
using CefSharp;
using CefSharp.WinForms;
using TikTokHelper.V2.V2Common;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Forms
{
    public partial class UserCookieForm : BaseForm
    {
        public string OpenUrl { get; set; }
        private ChromiumWebBrowser browser;
        private System.ComponentModel.IContainer components;

        public UserCookieForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A window closed by the user records Login as false, so User_Login's next load does not
        /// auto-login.
        /// </summary>
        private void UserCookieForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            V2Common.IniFileHelper iniFileHelper = new V2Common.IniFileHelper("config.ini");
            iniFileHelper.IniWriteValue("Login", "Login", "false");
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// CefSharp raises title changes on its own thread, so the form work goes through Invoke.
        /// The two titles are checked independently.
        /// </summary>
        private void Browser_TitleChanged(object sender, TitleChangedEventArgs e)
        {
            if (e.Title == "收到令牌")
            {
                this.Invoke(new System.Action(() =>
                {
                    V2Common.IniFileHelper iniFileHelper = new V2Common.IniFileHelper("config.ini");
                    // User_Login reads LoadNotice at startup and opens the notice page only when
                    // it is true, so this stops that page on the next start.
                    iniFileHelper.IniWriteValue("Login", "LoadNotice", "false");
                    this.Hide();
                }));
            }
            if (e.Title == "验证成功")
            {
                this.Invoke(new System.Action(() =>
                {
                    V2Common.IniFileHelper iniFileHelper = new V2Common.IniFileHelper("config.ini");
                    // Login=true is the switch User_Login's load uses to fill saved credentials
                    // and press login automatically.
                    iniFileHelper.IniWriteValue("Login", "Login", "true");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }));
            }
        }

        private void InitBrower()
        {
            this.browser.RequestHandler = new ApiRequestHandler();
        }

        private void UserCookieForm_Load(object sender, System.EventArgs e)
        {
            this.browser.TitleChanged += Browser_TitleChanged;
            InitBrower();
        }
        private void SetCookies()
        {

        }
        /// <summary>
        /// Frame load events only change the window title; Invoke on the browser moves that work
        /// onto the UI thread.
        /// </summary>
        private void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (sender is ChromiumWebBrowser _web)
            {
                _web.Invoke(new System.Action(() =>
                {
                    string msg = "开始解析优酷长传器视频地址";
                    this.Text = msg;
                }));
            }
        }

        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            if (sender is ChromiumWebBrowser _web)
            {
                _web.Invoke(new System.Action(() =>
                {
                    string msg = "正在解析优酷长传器视频地址并开始注入Cookies";
                    this.Text = msg;
                }));
            }
        }
    }
}
