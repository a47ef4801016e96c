namespace TikTokHelper.V2.Parts.Personal
{
    partial class TeachMain
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MaterialSkin.Controls.MaterialButton btnTeachMore;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTeachMore = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnTeachMore
            // 
            this.btnTeachMore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnTeachMore.Name = "btnTeachMore";
            this.btnTeachMore.Size = new System.Drawing.Size(800, 36);
            this.btnTeachMore.TabIndex = 0;
            this.btnTeachMore.Text = "更多教程";
            this.btnTeachMore.Click += new System.EventHandler(this.btnTeachMore_Click);
            // 
            // TeachMain
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnTeachMore);
            this.Name = "TeachMain";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
