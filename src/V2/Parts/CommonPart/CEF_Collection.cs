/*
 * Hosts a Chromium browser inside a panel and exposes page loading, script execution and the
 * current page source. The browser is only created in Load, with a fixed start address, so
 * LoadUrl, ExecScript and ShowDevTools need Load to have run first. After each frame load, the
 * page source is read asynchronously, stored in Html and reported through OnUrlLoadComplete.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class CEF_Collection : BaseControls
    {
        ChromiumWebBrowser browser;
        string _html;

        public string WebUrl
        {
            get
            {
                return "";
            }

        }
        /// <summary>
        /// Called with WebUrl, which always returns an empty string. It runs from a task
        /// continuation rather than the UI thread, so handlers that touch controls must marshal
        /// back to the UI thread.
        /// </summary>
        public Action<string> OnUrlLoadComplete { get; set; }

        public string Html { 
            get { return _html; }
            set { _html = value; }
        }
        public CEF_Collection()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.CEF_Collection_Load);
 
        }

        private void CEF_Collection_Load(object sender, EventArgs e)
        {
            browser = new ChromiumWebBrowser("http://www.baidu.com");
            this.browser.FrameLoadEnd += new EventHandler<FrameLoadEndEventArgs>(this.Browser_FrameLoadEnd);
            this.panel_Web.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// FrameLoadEnd fires for every frame, including subframes. One navigation can therefore
        /// fetch the source and raise the callback several times, and each time Html is
        /// overwritten.
        /// </summary>
        private void Browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            string html = string.Empty;
            this.browser.GetSourceAsync().ContinueWith(t =>
            {
                html = t.Result;
                _html = html;
                OnUrlLoadComplete(WebUrl);
            });
        }


        public void LoadUrl(string url)
        {
            browser.Load(url);
        }

        public void ExecScript(string script)
        {
            this.browser.ExecuteScriptAsync(script);
        }
        public void ShowDevTools()
        {
            browser.ShowDevTools();
        }

        /// <summary>
        /// Sets overflow to hidden on the page body for both axes.
        /// </summary>
        public void HidenScrollbar()
        {
            var script = "document.body.style.overflowY=\'hidden\';document.body.style.overflowX=\'hidden\';";
            ExecScript(script);

        }


        /// <summary>
        /// Hides only the first element with the given name attribute whose className is exactly
        /// color-fh. An element that carries further classes does not match.
        /// </summary>
        public void DisableClick(string element)
        {
            var script = @"var elements = document.getElementsByName(" + '\'' + element + '\'' + @");
                                var length = elements.length;
                                for (var i = 0; i < length; i++) {
                                    if (elements[i].className == "+ '\''+ "color-fh" + '\'' + @")
                                    {
                                        elements[i].style.display = "+'\'' +"none" + '\'' + @";
                                        break;
                                    }                                    
                                }";
            ExecScript(script);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Panel panel_Web;
    }
}
