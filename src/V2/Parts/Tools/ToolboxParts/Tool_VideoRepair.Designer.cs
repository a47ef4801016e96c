namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    partial class Tool_VideoRepair
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labFolder = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Source = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.folderSelect_OutPut = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.aliyunAudioToSrt1 = new TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RadioExtSrt = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadioAddSrt = new MaterialSkin.Controls.MaterialRadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowCount = 8;
            for (int i = 0; i < 7; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            }
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_Source, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labFolder, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_OutPut, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.RadioAddSrt, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.RadioExtSrt, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 4);
            this.tableLayoutPanel1.Controls.Add(this.logoBox1, 2, 0);
            this.tableLayoutPanel1.SetRowSpan(this.logoBox1, 5);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 600);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "视频文件夹";
            // 
            // folderSelect_Source
            // 
            this.folderSelect_Source.Description = "视频文件夹";
            this.folderSelect_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_Source.Name = "folderSelect_Source";
            // 
            // labFolder
            // 
            this.labFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFolder.Name = "labFolder";
            this.labFolder.Text = "";
            // 
            // materialLabel3
            // 
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "输出文件夹";
            // 
            // folderSelect_OutPut
            // 
            this.folderSelect_OutPut.Description = "输出文件夹";
            this.folderSelect_OutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_OutPut.Name = "folderSelect_OutPut";
            // 
            // RadioAddSrt
            // 
            this.RadioAddSrt.Checked = true;
            this.RadioAddSrt.Name = "RadioAddSrt";
            this.RadioAddSrt.Size = new System.Drawing.Size(110, 36);
            this.RadioAddSrt.Text = "添加字幕";
            this.RadioAddSrt.Click += new System.EventHandler(this.RadioAddSrt_Click);
            // 
            // RadioExtSrt
            // 
            this.RadioExtSrt.Name = "RadioExtSrt";
            this.RadioExtSrt.Size = new System.Drawing.Size(110, 36);
            this.RadioExtSrt.Text = "提取字幕";
            this.RadioExtSrt.Click += new System.EventHandler(this.RadioExtSrt_Click);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "字幕样式";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.aliyunAudioToSrt1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // aliyunAudioToSrt1
            // 
            this.aliyunAudioToSrt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aliyunAudioToSrt1.Name = "aliyunAudioToSrt1";
            // 
            // logoBox1
            // 
            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoBox1.Name = "logoBox1";
            this.logoBox1.Text = "字幕添加与提取";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(10, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 36);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(120, 10);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 36);
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Tool_VideoRepair
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Tool_VideoRepair";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.Tool_VideoRepair_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
