/*
 * Shows one article in an embedded Chromium browser opened at TaskInfoUtils.IndexDomainName. Once
 * the form is shown and the page has loaded, it asks the page script to open the article whose id
 * is in aId, and it disposes the browser when the form closes.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Runtimes;
using BrowserLifeSpanHandler = TikTokHelper.CEF.CefLifeSpanHandler;

namespace TikTokHelper.V2.Forms
{
    public partial class ArticleDetail : BaseForm
    {
        ChromiumWebBrowser browser;
        public string aId;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        public ArticleDetail()
        {
            InitializeComponent();
            // Created after InitializeComponent because its size reads panel1.Height; it is put
            // into panel1 only on Load.
            this.browser = new ChromiumWebBrowser(TaskInfoUtils.IndexDomainName)
            {
                BrowserSettings = new BrowserSettings
                {
                    WebGl = CefState.Enabled,
                    WebSecurity = CefState.Enabled,
                    TabToLinks = CefState.Enabled,
                    Javascript = CefState.Enabled,
                },
                LifeSpanHandler = new BrowserLifeSpanHandler(),

                Dock = DockStyle.Fill,
                Size = new System.Drawing.Size(1000, panel1.Height),
                
            };
            this.browser.FrameLoadEnd += FrameEndFunc;

            CefSharpSettings.ConcurrentTaskExecution = true;
        }

        private void Article_Load(object sender, EventArgs e)
        {
            panel1.Controls.Add(this.browser);
            
        }

        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {
        }

        private void ArticleDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.browser.Dispose();
        }

        private void ArticleDetail_Shown(object sender, EventArgs e)
        {
            // aId is inserted into the script exactly as written, so it must be set before Show
            // and form a valid script value; for example, 42 yields openArticlePage(42).
            this.browser.ExecuteScriptAsyncWhenPageLoaded($"controllerApi.indexController.openArticlePage({this.aId})");

        }
    }
}
