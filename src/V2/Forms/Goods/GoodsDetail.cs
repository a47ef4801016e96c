/*
 * Shows a web page in an embedded Chromium browser. After a frame loads, it can read the page
 * source and set the window title to a product name found in the markup. Closing detaches and
 * disposes the browser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace TikTokHelper.V2.Forms.Goods
{
    public partial class GoodsDetail : BaseForm
    {
        ChromiumWebBrowser browser;
        private System.ComponentModel.IContainer components;

        public GoodsDetail()
        {
            InitializeComponent();
        }

        public string PID { get; set; }

        private void GoodsDetail_Load(object sender, EventArgs e)
        {
            // Created on load with a fixed start address; 0xFFFFFFFF is opaque white in ARGB,
            // painted before page content appears.
            browser = new ChromiumWebBrowser("amazon.com");
            browser.BrowserSettings = new BrowserSettings();
            browser.BrowserSettings.BackgroundColor = 0xFFFFFFFF;
            this.Controls.Add(browser);
        }

        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {
            // Runs in a continuation of the source fetch. Line breaks and tabs are stripped so the
            // markers match markup split across lines. The three markers are tried in order, and
            // the title is the text between the first match and the next "</span>", so
            // "...item\">Blue Mug</span>" gives "Blue Mug". With no match, the current title is
            // only trimmed.
            browser.GetSourceAsync().ContinueWith(taskHtml =>
            {
                var info = taskHtml.Result;//这个是html的源文件
                info = info.Replace("\r", "").Replace("\n", "").Replace("\t", "");

                if (info.IndexOf("Product Title</span></div></div><div class=\"a-section a-spacing-none\"><span class=\"a-list-item\">") != -1)
                {
                    this.Text = info.Split(new string[] { "Product Title</span></div></div><div class=\"a-section a-spacing-none\"><span class=\"a-list-item\">" }, StringSplitOptions.None)[1].Split(new string[] { "</span>" }, StringSplitOptions.None)[0];
                }
                else if (info.IndexOf("<span id=\"productTitle\" class=\"a-size-large product-title-word-break\"> ") != -1)
                {
                    this.Text = info.Split(new string[] { "<span id=\"productTitle\" class=\"a-size-large product-title-word-break\"> " }, StringSplitOptions.None)[1].Split(new string[] { "</span>" }, StringSplitOptions.None)[0];
                }
                else if (info.IndexOf("<span id=\"productTitle\" class=\"a-size-large\"> ") != -1)
                {
                    this.Text = info.Split(new string[] { "<span id=\"productTitle\" class=\"a-size-large\"> " }, StringSplitOptions.None)[1].Split(new string[] { "</span>" }, StringSplitOptions.None)[0];
                }

                this.Text = this.Text.Trim();

                // Attached inside the continuation, so every run adds another handler that prints
                // received script messages to the console.
                browser.JavascriptMessageReceived += (send, ent) =>
                {
                    var html = ent.Message.ToString().Trim();//获得返回的 html 源码
                    Console.WriteLine(html);
                };
            });
        }

        private void GoodsDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The browser is removed from Controls before it is disposed, and any exception is
                // swallowed so the form still closes.
                this.Controls.Clear();
                if (browser != null)
                {
                    browser.Dispose();
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
