/*
 * Hosts a WinForms WebBrowser on the invite page for AK, and lets the page script call
 * OpenCustomerManagement through window.external.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Personal
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class RecommendWebbrowser : BaseControls
    {
        public string AK { get; set; }
        public RecommendWebbrowser()
        {
            InitializeComponent();
            // ObjectForScripting requires a COM-visible class, which is why this class carries the
            // attribute.
            webBrowser1.ObjectForScripting = this;


            this.Load += RecommendWebbrowser_Load;
            webBrowser1.DocumentCompleted += WebBrowser1_DocumentCompleted;
        }
        
        private void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void RecommendWebbrowser_Load(object sender, EventArgs e)
        {
            

            // AK must be set before Load, because the address is built only once, here.
            webBrowser1.Url = new Uri("https://m.promo-portal.example/Invite/id/" + AK);
        }

        // js调用的
        public void OpenCustomerManagement()
        {
            this.Close();
        }
    }
}
