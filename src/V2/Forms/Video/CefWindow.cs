/*
 * Hosts a browser at webUrl, which has to be set before the form loads. Load initialises CEF if
 * this process has not done so yet, with a browser subprocess path relative to the working
 * directory. It then creates the browser docked to fill the form and attaches dialog, download and
 * popup handlers. Dispose releases the designer components container.
 */
using CefSharp;
using CefSharp.Handler;
using CefSharp.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Common;
using DownLoad = TikTokHelper.CEF.DownloadHandler;
using PopHandler = TikTokHelper.CEF.CefLifeSpanHandler;

namespace TikTokHelper.V2.Forms.Video
{
    public partial class CefWindow : BaseForm
    {
#pragma warning disable CS0108
        private ChromiumWebBrowser webBrowser;
#pragma warning restore CS0108
        public string webUrl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;

        public CefWindow()
        {


            InitializeComponent();
        }

        private void CefWindow_Load(object sender, EventArgs e)
        {
            var settings = new CefSettings()
            {
                BrowserSubprocessPath = @".\CefSharp.BrowserSubprocess.exe"
            };
            // CEF can be initialised only once per process, so the call is skipped when it is
            // already initialised, and a failed initialisation throws out of Load.
            if (Cef.IsInitialized != true && !Cef.Initialize(settings))
            {
                throw new Exception("Unable to Initialize Cef");
            }
            webBrowser = new ChromiumWebBrowser(this.webUrl);
            this.Controls.Add(webBrowser);
            webBrowser.Dock = DockStyle.Fill;
            IDialogHandler dialogHandler = new DialogHandler();

            webBrowser.DialogHandler = dialogHandler;

            webBrowser.DownloadHandler = new DownLoad();
            // The lifespan handler decides how pages that open new windows are handled.
            webBrowser.LifeSpanHandler = new PopHandler(); //弹窗处理器
            webBrowser.FrameLoadEnd += FrameEndFunc;
        }
        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {

        }
        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Load += new System.EventHandler(this.CefWindow_Load);
        }
    }

}
