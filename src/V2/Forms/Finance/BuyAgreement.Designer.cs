namespace TikTokHelper.V2.Forms.Finance
{
    partial class BuyAgreement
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
            this.metroTextBox1 = new MetroFramework.Controls.MetroTextBox();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // metroTextBox1
            // 
            this.metroTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTextBox1.Multiline = true;
            this.metroTextBox1.Name = "metroTextBox1";
            this.metroTextBox1.ReadOnly = true;
            this.metroTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroTextBox1.TabIndex = 0;
            this.metroTextBox1.Text = "购买协议";
            // 
            // materialButton1
            // 
            this.materialButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 36);
            this.materialButton1.TabIndex = 1;
            this.materialButton1.Text = "我已阅读";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // BuyAgreement
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.metroTextBox1);
            this.Controls.Add(this.materialButton1);
            this.Name = "BuyAgreement";
            this.Text = "购买协议";
            this.ResumeLayout(false);
        }
    }
}
