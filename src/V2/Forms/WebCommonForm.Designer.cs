namespace TikTokHelper.V2.Forms
{
    partial class WebCommonForm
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
            this.SuspendLayout();
            // 
            // WebCommonForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "WebCommonForm";
            this.Load += new System.EventHandler(this.WebCommonForm_Load);
            this.Disposed += new System.EventHandler(this.WebCommonForm_Disposed);
            this.ResumeLayout(false);
        }
    }
}
