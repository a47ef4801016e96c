namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class UploadToOss
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.folderSelect_upload = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.btn_UploadFileToOss = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.all_label = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.signFile_ProgressBar = new MaterialSkin.Controls.MaterialProgressBar();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.All_ProgressBar = new MaterialSkin.Controls.MaterialProgressBar();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.folderSelect_upload);
            this.panel2.Controls.Add(this.btn_UploadFileToOss);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // folderSelect_upload
            // 
            this.folderSelect_upload.Location = new System.Drawing.Point(0, 4);
            this.folderSelect_upload.Name = "folderSelect_upload";
            this.folderSelect_upload.Size = new System.Drawing.Size(520, 40);
            // 
            // btn_UploadFileToOss
            // 
            this.btn_UploadFileToOss.Location = new System.Drawing.Point(530, 6);
            this.btn_UploadFileToOss.Name = "btn_UploadFileToOss";
            this.btn_UploadFileToOss.Size = new System.Drawing.Size(120, 36);
            this.btn_UploadFileToOss.Text = "上传到OSS";
            this.btn_UploadFileToOss.Click += new System.EventHandler(this.btn_UploadFileToOss_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.all_label, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.materialLabel1, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.signFile_ProgressBar, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.All_ProgressBar, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.materialLabel2, 1, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            // 
            // all_label
            // 
            this.all_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.all_label.Name = "all_label";
            this.all_label.Text = "等待上传";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "当前文件";
            // 
            // signFile_ProgressBar
            // 
            this.signFile_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signFile_ProgressBar.Name = "signFile_ProgressBar";
            // 
            // materialLabel3
            // 
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "全部进度";
            // 
            // All_ProgressBar
            // 
            this.All_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.All_ProgressBar.Name = "All_ProgressBar";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "等待上传";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.logoBox1);
            this.panel1.Controls.Add(this.xPages1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // xPages1
            // 
            this.xPages1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPages1.Name = "xPages1";
            this.xPages1.Visible = false;
            // 
            // logoBox1
            // 
            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoBox1.Name = "logoBox1";
            // 
            // UploadToOss
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "UploadToOss";
            this.Text = "上传视频到OSS";
            this.Load += new System.EventHandler(this.UploadToOss_Load);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
