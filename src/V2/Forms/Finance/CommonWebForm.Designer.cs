namespace TikTokHelper.V2.Forms.Finance
{
    partial class CommonWebForm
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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 0;
            // 
            // CommonWebForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.webBrowser1);
            this.Name = "CommonWebForm";
            this.Load += new System.EventHandler(this.CommonWebForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommonWebForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
