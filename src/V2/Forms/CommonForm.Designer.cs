namespace TikTokHelper.V2.Forms
{
    partial class CommonForm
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
            this.labMsg = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.textUrl = new MaterialSkin.Controls.MaterialTextBox2();
            this.SuspendLayout();
            // 
            // labMsg
            // 
            this.labMsg.Location = new System.Drawing.Point(20, 80);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(440, 60);
            this.labMsg.Text = "labMsg";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(20, 150);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(60, 30);
            this.materialLabel2.Text = "url";
            // 
            // textUrl
            // 
            this.textUrl.Location = new System.Drawing.Point(90, 150);
            this.textUrl.Name = "textUrl";
            this.textUrl.ReadOnly = true;
            this.textUrl.Size = new System.Drawing.Size(370, 36);
            // 
            // CommonForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 210);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.materialLabel2);
            this.Controls.Add(this.textUrl);
            this.Name = "CommonForm";
            this.ResumeLayout(false);
        }
    }
}
