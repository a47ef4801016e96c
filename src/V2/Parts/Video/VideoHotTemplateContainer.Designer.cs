namespace TikTokHelper.V2.Parts.Video
{
    partial class VideoHotTemplateContainer
    {
        private System.ComponentModel.IContainer components = null;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1000, 650);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // VideoHotTemplateContainer
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "VideoHotTemplateContainer";
            this.Size = new System.Drawing.Size(1000, 650);
            this.Load += new System.EventHandler(this.VideoHotTemplateContainer_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
