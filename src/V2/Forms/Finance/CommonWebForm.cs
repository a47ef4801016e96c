/*
 * Hosts a page in a WinForms WebBrowser. The form is COM-visible so it can serve as the page's
 * ObjectForScripting. On load it sets the ActiveX instance's Silent property, and it disposes the
 * browser when closed.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TikTokHelper.Dependency;

namespace TikTokHelper.V2.Forms.Finance
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class CommonWebForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser1;

        public CommonWebForm()
        {
            InitializeComponent();
        }

        public string FormTitle { get; set; }
        public string WebUrl { get; set; }

        private void CommonWebForm_Load(object sender, EventArgs e)
        {
            SetWeb();
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            webBrowser1.ObjectForScripting = this;
            if (!string.IsNullOrEmpty(WebUrl)) webBrowser1.Navigate(WebUrl);
        }
        
        private void SetWeb()
        {
            try
            {
                // If the cast yields null or setting the property throws, the exception is
                // swallowed and the browser keeps its default behavior.
                axinterface ax = webBrowser1.ActiveXInstance as axinterface;
                ax.Silent = true;
            }
            catch { }
        }
        private void CommonWebForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            webBrowser1.Dispose();
        }

        private void webBrowser1_DocumentCompleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// WinINet cookie setter that stores a cookie for the given URL. SetLastError lets a false
        /// return be explained through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);
    }
}
