/*
 * Modal browser form. On load, when WebUrl is non-empty, it builds a separate RequestContext and
 * sets a token cookie plus every entry of APIManager.cookieDictY2T for WebUrl. It then opens
 * WebUrl in a browser bound to that context, docked to fill the form. A null or empty WebUrl
 * leaves the form blank.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Forms
{
    public partial class WebCommonForm : BaseModalForm
    {
        private ChromiumWebBrowser browser;
        public string WebUrl { get; set; }
        private System.ComponentModel.IContainer components;
        public WebCommonForm()
        {
            InitializeComponent();
        }

        private void WebCommonForm_Disposed(object sender, EventArgs e)
        {
        }

        private void WebCommonForm_Load(object sender, EventArgs e)
        {
            Load_WebUrl();
        }
        private void Load_WebUrl()
        {
            if (string.IsNullOrEmpty(WebUrl))
                return;
            var requestContext = new RequestContext();
            var requestCookie = APIManager.cookieDictY2T;

            // The token cookie is the URL followed by BaseSystem.BaseToken, the same form
            // User_Login uses for its notice page.
            requestContext.GetCookieManager(null).SetCookie(WebUrl, new Cookie() { Name = "token", Value = WebUrl + $"{BaseSystem.BaseToken}" }, null);
            // Each key and value is turned into a cookie through ToString, and all of them are set
            // before the browser is created.
            foreach (var item in requestCookie)
            {
                requestContext.GetCookieManager(null).SetCookie(WebUrl, new Cookie { Name = item.Key.ToString(), Value = item.Value.ToString() }, null);
            }
            this.browser = new ChromiumWebBrowser(WebUrl, requestContext);
            this.Controls.Add(this.browser);
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
