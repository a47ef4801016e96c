/*
 * Welcome page that docks an embedded Chromium browser showing a template page in panelXiaoGUo on
 * Load. Its buttons reload that browser, open the same page in an external browser, or send the
 * embedded one to another address. Clicking the picture opens a promotion page in the default
 * browser.
 */
using CefSharp;
using CefSharp.WinForms;
using MaterialSkin.Controls;
using Quartz.Impl.Triggers;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Personal
{
    public partial class PersonalIndex : BaseControls
    {
        private static PersonalIndex _instance;
        private ChromiumWebBrowser webBrowser;
        private ChromiumWebBrowser browser;
        private BackgroundWorker keepWork;
        private System.Windows.Forms.Timer keepWorkTimer;
        private string xiaoGuoUrl;

        /// <summary>
        /// Returns one shared instance, created on the first call; the constructor stays public, so
        /// instances made with new are not shared.
        /// </summary>
        public static PersonalIndex SingleInstance()
        {
            if (_instance == null)
            {
                _instance = new PersonalIndex();
            }
            return _instance;
        }
        public PersonalIndex()
        {
            InitializeComponent();
            this.Load += Welcome_Load;
        }
        #region 加载欢迎页
        private void Welcome_Load(object sender, EventArgs e)
        {
            LoadWebBrower();
        }
        private void PictureBox_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            Process.Start("https://m.promo-portal.example/Task/makeToolsOrders");
        }


        #endregion


        private void LoadWebBrower()
        {
            browser = new ChromiumWebBrowser("http://tool.template-site.example/template/view/gzh/gzh/");
            this.panelXiaoGUo.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Asks the service to keep the user online; the continuation runs on the UI thread whether
        /// the request succeeded or failed, and calls KeepOnlineOk.
        /// </summary>
        private void KeepOnlineRquest()
        {
            var cost = TKSDK.BaseHttpRequest.Instance.KeepUserOnline();
            cost.ContinueWith(t => KeepOnlineOk(), TaskScheduler.FromCurrentSynchronizationContext());
        }
        private void KeepOnlineOk()
        {

        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            if (browser != null)
            {
                this.panelXiaoGUo.Controls.Remove(browser);
                browser.Dispose();
            }
            LoadWebBrower();
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            Helper.BrowserHelper.OpenBrowser("http://tool.template-site.example/template/view/gzh/gzh/");
        }

        private void materialButton2_Click(object sender, EventArgs e)
        {
            browser.Load("www.baidu.com");
        }
    }
}
