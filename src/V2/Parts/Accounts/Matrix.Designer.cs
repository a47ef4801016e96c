namespace TikTokHelper.V2.Parts.Accounts
{
    partial class Matrix
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Matrix
            // 
            this.Name = "Matrix";
            this.Size = new System.Drawing.Size(1600, 1000);
            this.Load += new System.EventHandler(this.Matrix_Load);
            this.VisibleChanged += new System.EventHandler(this.Matrix_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
