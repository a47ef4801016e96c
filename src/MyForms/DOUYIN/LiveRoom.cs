namespace TikTokHelper.MyForms.DOUYIN
{
    using System;
    using System.Windows.Forms;
    using global::MetroFramework.Forms;

    public class LiveRoom : MetroFormBase
    {
        public string RoomUrl { get; set; }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser1;

        public LiveRoom()
        {
            InitializeComponent();
        }

        private void LiveRoom_Load(object sender, EventArgs e)
        {
            bool wb_info = false;
            try
            {
                if (RoomUrl.ToLower().Contains("https:"))
                {
                    webBrowser1.Url = new Uri(this.RoomUrl);
                    wb_info = true;
                }
                else if (this.RoomUrl.ToLower().Contains("www."))
                {
                    webBrowser1.Url = new Uri(this.RoomUrl.Contains("://") ? this.RoomUrl : $"https://{this.RoomUrl}");
                    wb_info = true;
                }
                else
                {
                    webBrowser1.Url = new Uri($"https://www.douyin.com/user/{this.RoomUrl}");
                    wb_info = true;

                    // Only this branch rewrites RoomUrl, so a caller reading it afterwards sees
                    // the full user-page address.
                    RoomUrl = $"https://www.douyin.com/user/{this.RoomUrl}";
                }
            }
            catch (Exception ex)
            {
                // wb_info turns true only after a Url assignment succeeds, so the fallback runs
                // only when nothing was opened. An exception thrown by the fallback itself is not
                // caught in this handler.
                if (!wb_info)
                {
                    webBrowser1.Url = new Uri($"https://www.douyin.com/user/{this.RoomUrl}");
                }
            }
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
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 0;
            // 
            // LiveRoom
            // 
            this.Controls.Add(this.webBrowser1);
            this.Name = "LiveRoom";
            this.Load += new System.EventHandler(this.LiveRoom_Load);
            this.ResumeLayout(false);
        }
    }
}
