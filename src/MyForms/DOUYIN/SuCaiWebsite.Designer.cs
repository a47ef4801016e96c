using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class SuCaiWebsite
    {
        private FlowLayoutPanel flowLayoutPanel1;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SuCaiWebsite
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "SuCaiWebsite";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.SuCaiWebsite_Load);
            this.ResumeLayout(false);
        }
    }
}
