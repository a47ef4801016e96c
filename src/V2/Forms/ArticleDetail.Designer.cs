namespace TikTokHelper.V2.Forms
{
    partial class ArticleDetail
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 640);
            // 
            // ArticleDetail
            // 
            this.ClientSize = new System.Drawing.Size(1006, 707);
            this.Controls.Add(this.panel1);
            this.Name = "ArticleDetail";
            this.Load += new System.EventHandler(this.Article_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArticleDetail_FormClosing);
            this.Shown += new System.EventHandler(this.ArticleDetail_Shown);
            this.ResumeLayout(false);
        }
    }
}
