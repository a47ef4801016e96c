namespace TikTokHelper.V2.Forms
{
    partial class OffLine
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialLabel1);
            this.panel1.Controls.Add(this.materialButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(20, 20);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(320, 50);
            this.materialLabel1.Text = "您的账号已在其他地方登录，请重新登录";
            // 
            // materialButton1
            // 
            this.materialButton1.Location = new System.Drawing.Point(120, 90);
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(120, 36);
            this.materialButton1.Text = "重新登录";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // OffLine
            // 
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.panel1);
            this.FormTitle = "下线通知";
            this.Name = "OffLine";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OffLine_FormClosed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
