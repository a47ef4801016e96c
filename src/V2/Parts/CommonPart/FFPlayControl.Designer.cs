namespace TikTokHelper.V2.Parts.CommonPart
{
    partial class FFPlayControl
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FFPlayControl
            // 
            this.Name = "FFPlayControl";
            this.Size = new System.Drawing.Size(640, 360);
            this.ResumeLayout(false);
        }
    }
}
