namespace TikTokHelper.MyForms.DOUYIN
{
    partial class SuCaiWebsiteItem
    {
        private MetroFramework.Controls.MetroTile metroTile1;

        private void InitializeComponent()
        {
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // metroTile1
            // 
            this.metroTile1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.metroTile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile1.Name = "metroTile1";
            // 
            // SuCaiWebsiteItem
            // 
            this.Controls.Add(this.metroTile1);
            this.Name = "SuCaiWebsiteItem";
            this.Size = new System.Drawing.Size(200, 140);
            this.ResumeLayout(false);
        }
    }
}
