namespace TikTokHelper.V2.Parts.CommonPart
{
    partial class CEF_Collection
    {
        private void InitializeComponent()
        {
            this.panel_Web = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_Web
            // 
            this.panel_Web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Web.Location = new System.Drawing.Point(0, 0);
            this.panel_Web.Name = "panel_Web";
            this.panel_Web.Size = new System.Drawing.Size(800, 600);
            // 
            // CEF_Collection
            // 
            this.Controls.Add(this.panel_Web);
            this.Name = "CEF_Collection";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
