namespace TikTokHelper.V2.Forms
{
    partial class UserCookieForm
    {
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
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser("about:blank");
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(3, 64);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(794, 533);
            this.browser.FrameLoadEnd += new System.EventHandler<CefSharp.FrameLoadEndEventArgs>(this.WebBrowser_FrameLoadEnd);
            this.browser.FrameLoadStart += new System.EventHandler<CefSharp.FrameLoadStartEventArgs>(this.WebBrowser_FrameLoadStart);
            // 
            // UserCookieForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.browser);
            this.Name = "UserCookieForm";
            this.Load += new System.EventHandler(this.UserCookieForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserCookieForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
