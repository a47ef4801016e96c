/*
 * Shows the creator site's profile page in an embedded Chromium browser inside panel1. Whenever the
 * main frame finishes loading on the upload page, it simulates dragging the file at fileFullpath onto
 * the page and then clicking at a fixed point. Load builds the browser from the account id and a
 * stored cookie, and InitBrower subscribes the load handlers. Every main-frame FrameLoadEnd waits one
 * second and then calls UploadFile. The caller must assign fileFullpath and KuaiShouUid before the form
 * loads, because Load and UploadFile read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using TikTokHelper.Helpers;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class KuaiShouVideoManage : BaseForm
    {
        public KuaiShouVideoManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Path of the video sent with every drag-over event; it is read on each upload attempt
        /// rather than copied at load time.
        /// </summary>
        public string fileFullpath;
        /// <summary>
        /// Placed into the start page's query string in Load, next to the cookie value.
        /// </summary>
        public string KuaiShouUid;
        public string accGuid;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        #region 浏览器

        private ChromiumWebBrowser browser = null;
        private void InitBrower()
        {
            // Queued onto CEF's UI thread, where host calls are made, to ask the host to repaint
            // the view.
            Cef.UIThreadTaskFactory.StartNew(delegate
            {
                var rc = browser.GetBrowser() .GetHost();
                {
                    rc.Invalidate(PaintElementType.View);
                }
            });

            browser.FrameLoadStart += WebBrowser_FrameLoadStart;
            browser.FrameLoadEnd += WebBrowser_FrameLoadEnd;
          
        }

        /// <summary>
        /// Raised for every frame, main or child; only the main frame starts UploadFile, and the
        /// one-second pause comes before the address check.
        /// </summary>
        private async void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (!e.Frame.IsMain)
            {
                return;
            }
            await Task.Delay(1000);
            if (browser == null || browser.IsDisposed)
            {
                return;
            }
            this.UploadFile(browser);
        }

        public async void UploadFile(ChromiumWebBrowser browser)
        {
            IFrame upload = browser.GetBrowser().FrameCount == 1 ? browser.GetBrowser().MainFrame : browser.GetBrowser().GetFrame(null);

            // Only the upload page is acted on; on any other address the method sends no input at
            // all.
            if (browser.Address.Contains("chuangzuo/content/upload") )
            {
                await Task.Delay(1000);
                if (browser.IsDisposed)
                {
                    return;
                }
                // Fixed view coordinates: the five drag-over calls step diagonally from (105,468)
                // to (109,472), and each click lands one pixel further on, at (110,473).
                double x1=105;
                double y= 468;
                browser.GetBrowser().GetHost().DragTargetDragOver(this.fileFullpath, x1, y, DragOperationsMask.Link);
                browser.GetBrowser().GetHost().DragTargetDragOver(this.fileFullpath,x1 + 1, y + 1, DragOperationsMask.Link);
                browser.GetBrowser().GetHost().DragTargetDragOver(this.fileFullpath, x1 + 2, y + 2, DragOperationsMask.Link);
                browser.GetBrowser().GetHost().DragTargetDragOver(this.fileFullpath, x1 + 3, y + 3, DragOperationsMask.Link);
                browser.GetBrowser().GetHost().DragTargetDragOver(this.fileFullpath, x1 + 4, y + 4, DragOperationsMask.Link);

                await Task.Delay(1000);
                if (browser.IsDisposed)
                {
                    return;
                }
                // A press here (mouseUp false) and the release two seconds later make the first
                // click, with clickCount 2. The second click, ten seconds after that, is a press
                // and release at the same point.
                SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1+5, (int)y+5, MouseButtonType.Left, false, 2, CefEventFlags.LeftMouseButton);
               
                await Task.Delay(2000);
                if (browser.IsDisposed)
                {
                    return;
                }
                KuaiShouVideoManage.log.Error(" 点击开始 选择文件tj。");

                SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1+5, (int)y+5, MouseButtonType.Left, true, 2, CefEventFlags.LeftMouseButton);
      
                await Task.Delay(10000);
                if (browser.IsDisposed)
                {
                    return;
                }
                KuaiShouVideoManage.log.Error(" 点击开始投稿。");
                SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1+5, (int)y+5, MouseButtonType.Left, false, 2, CefEventFlags.LeftMouseButton);
                SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1+5, (int)y+5, MouseButtonType.Left, true, 2, CefEventFlags.LeftMouseButton);
            }
        }


        /// <summary>
        /// Wraps the point and modifier flags in a MouseEvent and forwards it to the host; mouseUp
        /// chooses press or release, so a full click needs two calls.
        /// </summary>
        public void SendMouseClickEvent(IBrowserHost host, int x, int y, MouseButtonType mouseButtonType, bool mouseUp, int clickCount, CefEventFlags modifiers)
        {
            KuaiShouVideoManage.log.Error("KuaiShouVideoManage : KuaiShouVideoManage!" + x + " " + y);
            MouseEvent mouseEvent = new MouseEvent(x, y, modifiers);
            host.SendMouseClickEvent(mouseEvent, mouseButtonType, mouseUp, clickCount);
        }

        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
        }
        #endregion

        private void KuaiShouVideoManage_Load(object sender, EventArgs e)
        {
            KuaiShouVideoManage.log.Error(this.fileFullpath);

            // The account id and the value returned by Consts.GetCookie go in as query parameters
            // of the first page loaded.
            browser = new ChromiumWebBrowser(string.Format("https://cp.kuaishou.com/profile?fromHome=true&kuaishou.web.cp.api_ph={0}&kuaishou.web.cp.api_st={1}", KuaiShouUid, Consts.GetCookie("kuaishou.web.cp.api_st")));
            // The browser must exist before InitBrower runs, because InitBrower dereferences it
            // straight away.
            this.InitBrower();
            this.panel1.Controls.Add(browser);
        }

        /// <summary>
        /// Disposes the embedded browser when the form closes, clears the field and then forces a
        /// garbage collection.
        /// </summary>
        private void KuaiShouVideoManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            browser?.Dispose();
            browser = null;
            GC.SuppressFinalize(this);
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(18, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(955, 720);
            this.panel1.TabIndex = 13;
            // 
            // KuaiShouVideoManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 800);
            this.Controls.Add(this.panel1);
            this.Name = "KuaiShouVideoManage";
            this.Text = "快手作品管理";
            this.Load += new System.EventHandler(this.KuaiShouVideoManage_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KuaiShouVideoManage_FormClosed);
            this.ResumeLayout(false);

        }
    }
}
