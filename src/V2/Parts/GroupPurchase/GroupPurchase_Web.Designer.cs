namespace TikTokHelper.V2.Parts.GroupPurchase
{
    partial class GroupPurchase_Web
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupPurchase_Web
            // 
            this.Name = "GroupPurchase_Web";
            this.Size = new System.Drawing.Size(1000, 700);
            this.ResumeLayout(false);
        }
    }

    partial class TuanPush
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TuanPush
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "TuanPush";
            this.Text = "TuanPush";
            this.ResumeLayout(false);
        }
    }
}
