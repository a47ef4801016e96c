namespace TikTokHelper.V2.Parts.Personal
{
    partial class RecommendWebbrowser
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(800, 500);
            this.webBrowser1.TabIndex = 0;
            // 
            // RecommendWebbrowser
            // 
            this.Controls.Add(this.webBrowser1);
            this.Name = "RecommendWebbrowser";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
