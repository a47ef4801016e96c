namespace TikTokHelper.V2.Forms.CustomTools
{
    partial class FolderItem
    {
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtFolderName;

        private void InitializeComponent()
        {
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel1);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Elevation = 2;
            this.materialCard1.Location = new System.Drawing.Point(0, 0);
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Size = new System.Drawing.Size(120, 120);
            this.materialCard1.Click += new System.EventHandler(this.materialCard1_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFolderName, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(120, 120);
            this.tableLayoutPanel1.MouseHover += new System.EventHandler(this.tableLayoutPanel1_MouseHover);
            this.tableLayoutPanel1.MouseLeave += new System.EventHandler(this.tableLayoutPanel1_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(30, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // txtFolderName
            // 
            this.txtFolderName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFolderName.Location = new System.Drawing.Point(10, 80);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            this.txtFolderName.Size = new System.Drawing.Size(100, 24);
            this.txtFolderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFolderName.Click += new System.EventHandler(this.txtFolderName_Click);
            // 
            // FolderItem
            // 
            this.Controls.Add(this.materialCard1);
            this.Name = "FolderItem";
            this.Size = new System.Drawing.Size(120, 120);
            this.Load += new System.EventHandler(this.FolderItem_Load);
            this.Click += new System.EventHandler(this.FolderItem_Click);
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
