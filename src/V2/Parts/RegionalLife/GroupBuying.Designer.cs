namespace TikTokHelper.V2.Parts.RegionalLife
{
    partial class GroupBuying
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupBuying
            // 
            this.Name = "GroupBuying";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.GroupBuying_Load);
            this.ResumeLayout(false);
        }
    }
}
