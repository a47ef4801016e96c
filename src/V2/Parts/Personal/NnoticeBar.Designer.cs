namespace TikTokHelper.V2.Parts.Personal
{
    partial class NnoticeBar
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel infoTitle;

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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.infoTitle = new MaterialSkin.Controls.MaterialLabel();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(60, 30);
            this.materialLabel1.Text = "公告：";
            this.materialLabel1.Click += new System.EventHandler(this.materialLabel1_Click);
            // 
            // infoTitle
            // 
            this.infoTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTitle.Name = "infoTitle";
            this.infoTitle.Click += new System.EventHandler(this.infoTitle_Click);
            // 
            // NnoticeBar
            // 
            this.Controls.Add(this.infoTitle);
            this.Controls.Add(this.materialLabel1);
            this.Name = "NnoticeBar";
            this.Size = new System.Drawing.Size(800, 30);
            this.ResumeLayout(false);
        }
    }
}
