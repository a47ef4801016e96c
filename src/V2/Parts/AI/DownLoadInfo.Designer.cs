namespace TikTokHelper.V2.Parts.AI
{
    partial class DownLoadInfo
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
            this.materialProgressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtBoxDownUrl = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtBoxModelDir = new MaterialSkin.Controls.MaterialTextBox2();
            this.panel3 = new System.Windows.Forms.Panel();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.materialButton2 = new MaterialSkin.Controls.MaterialButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialLabel2);
            this.panel1.Controls.Add(this.txtBoxDownUrl);
            this.panel1.Location = new System.Drawing.Point(10, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(580, 40);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(0, 10);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(90, 20);
            this.materialLabel2.Text = "下载地址";
            // 
            // txtBoxDownUrl
            // 
            this.txtBoxDownUrl.Location = new System.Drawing.Point(95, 5);
            this.txtBoxDownUrl.Name = "txtBoxDownUrl";
            this.txtBoxDownUrl.ReadOnly = true;
            this.txtBoxDownUrl.Size = new System.Drawing.Size(480, 28);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.materialLabel3);
            this.panel2.Controls.Add(this.txtBoxModelDir);
            this.panel2.Location = new System.Drawing.Point(10, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(580, 40);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Location = new System.Drawing.Point(0, 10);
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(90, 20);
            this.materialLabel3.Text = "模型目录";
            // 
            // txtBoxModelDir
            // 
            this.txtBoxModelDir.Location = new System.Drawing.Point(95, 5);
            this.txtBoxModelDir.Name = "txtBoxModelDir";
            this.txtBoxModelDir.ReadOnly = true;
            this.txtBoxModelDir.Size = new System.Drawing.Size(480, 28);
            // 
            // materialProgressBar1
            // 
            this.materialProgressBar1.Location = new System.Drawing.Point(10, 165);
            this.materialProgressBar1.Name = "materialProgressBar1";
            this.materialProgressBar1.Size = new System.Drawing.Size(580, 10);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Location = new System.Drawing.Point(10, 185);
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Size = new System.Drawing.Size(100, 20);
            this.materialLabel4.Text = "0%";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(120, 185);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(470, 20);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.materialButton1);
            this.panel3.Controls.Add(this.materialButton2);
            this.panel3.Location = new System.Drawing.Point(10, 215);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(580, 45);
            // 
            // materialButton1
            // 
            this.materialButton1.Location = new System.Drawing.Point(380, 5);
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(90, 36);
            this.materialButton1.Text = "关闭";
            this.materialButton1.Visible = false;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // materialButton2
            // 
            this.materialButton2.Location = new System.Drawing.Point(480, 5);
            this.materialButton2.Name = "materialButton2";
            this.materialButton2.Size = new System.Drawing.Size(90, 36);
            this.materialButton2.Text = "打开目录";
            this.materialButton2.Visible = false;
            this.materialButton2.Click += new System.EventHandler(this.materialButton2_Click);
            // 
            // DownLoadInfo
            // 
            this.ClientSize = new System.Drawing.Size(600, 270);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.materialProgressBar1);
            this.Controls.Add(this.materialLabel4);
            this.Controls.Add(this.materialLabel1);
            this.Controls.Add(this.panel3);
            this.Name = "DownLoadInfo";
            this.Text = "模型下载";
            this.Load += new System.EventHandler(this.DownLoadInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MaterialSkin.Controls.MaterialProgressBar materialProgressBar1;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialTextBox2 txtBoxDownUrl;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialTextBox2 txtBoxModelDir;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialButton materialButton2;
    }
}
