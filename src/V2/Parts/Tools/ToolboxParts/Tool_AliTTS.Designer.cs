namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    partial class Tool_AliTTS
    {
        private MaterialSkin.Controls.MaterialTextBox2 material_Txt1;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labFolder = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_OutPut = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.fileSelect1 = new TikTokHelper.V2.Parts.Tools.FileSelect();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel11 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel14 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel12 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel15 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel16 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel17 = new MaterialSkin.Controls.MaterialLabel();
            this.Slider_Volume = new MaterialSkin.Controls.MaterialSlider();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lab_pitch_rate = new MaterialSkin.Controls.MaterialLabel();
            this.Bar_pitch_rate = new System.Windows.Forms.TrackBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lab_speech_rate = new MaterialSkin.Controls.MaterialLabel();
            this.Bar_speech_rate = new System.Windows.Forms.TrackBar();
            this.btnTest = new MaterialSkin.Controls.MaterialButton();
            this.material_Txt1 = new MaterialSkin.Controls.MaterialTextBox2();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labFolder
            // 
            this.labFolder.Name = "labFolder";
            this.labFolder.Text = "文本文件";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "输出目录";
            // 
            // folderSelect_OutPut
            // 
            this.folderSelect_OutPut.Name = "folderSelect_OutPut";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "等待开始";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "停止";
            // 
            // btnStart
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "开始";
            // 
            // logoBox1
            // 
            this.logoBox1.Name = "logoBox1";
            // 
            // fileSelect1
            // 
            this.fileSelect1.Name = "fileSelect1";
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // materialLabel3
            // 
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "男声";
            // 
            // materialLabel4
            // 
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "女声";
            // 
            // materialLabel5
            // 
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "方言";
            // 
            // materialLabel6
            // 
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "台湾";
            // 
            // materialLabel7
            // 
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "外语";
            // 
            // materialLabel8
            // 
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "有声书";
            // 
            // materialLabel9
            // 
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Text = "新闻";
            // 
            // materialLabel10
            // 
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.Text = "娱乐";
            // 
            // materialLabel11
            // 
            this.materialLabel11.Name = "materialLabel11";
            this.materialLabel11.Text = "戏曲";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // materialLabel13
            // 
            this.materialLabel13.Name = "materialLabel13";
            this.materialLabel13.Text = "发音人";
            // 
            // materialLabel14
            // 
            this.materialLabel14.Name = "materialLabel14";
            this.materialLabel14.Text = "音量";
            // 
            // materialLabel12
            // 
            this.materialLabel12.Name = "materialLabel12";
            this.materialLabel12.Text = "语速";
            // 
            // materialLabel15
            // 
            this.materialLabel15.Name = "materialLabel15";
            this.materialLabel15.Text = "语调";
            // 
            // materialLabel16
            // 
            this.materialLabel16.Name = "materialLabel16";
            this.materialLabel16.Text = "文本";
            // 
            // materialLabel17
            // 
            this.materialLabel17.Name = "materialLabel17";
            this.materialLabel17.Text = "试听";
            // 
            // Slider_Volume
            // 
            this.Slider_Volume.Name = "Slider_Volume";
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            // 
            // lab_pitch_rate
            // 
            this.lab_pitch_rate.Name = "lab_pitch_rate";
            this.lab_pitch_rate.Text = "语调：0";
            // 
            // Bar_pitch_rate
            // 
            this.Bar_pitch_rate.Name = "Bar_pitch_rate";
            // 
            // panel4
            // 
            this.panel4.Name = "panel4";
            // 
            // lab_speech_rate
            // 
            this.lab_speech_rate.Name = "lab_speech_rate";
            this.lab_speech_rate.Text = "语速：0";
            // 
            // Bar_speech_rate
            // 
            this.Bar_speech_rate.Name = "Bar_speech_rate";
            // 
            // btnTest
            // 
            this.btnTest.Name = "btnTest";
            this.btnTest.Text = "试听";
            // 
            // material_Txt1
            // 
            this.material_Txt1.Name = "material_Txt1";
            // 布局
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labFolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileSelect1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.material_Txt1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_OutPut, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel13, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 6);
            this.fileSelect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_OutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_OutPut.Description = "输出目录";
            this.material_Txt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.material_Txt1.Multiline = true;
            this.material_Txt1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.AutoScroll = true;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.Controls.Add(this.materialLabel14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Slider_Volume, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel15, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 2);
            this.Slider_Volume.Size = new System.Drawing.Size(300, 30);
            this.panel4.Size = new System.Drawing.Size(400, 35);
            this.panel3.Size = new System.Drawing.Size(400, 35);
            this.lab_speech_rate.Location = new System.Drawing.Point(3, 8);
            this.lab_speech_rate.Size = new System.Drawing.Size(80, 20);
            this.Bar_speech_rate.Location = new System.Drawing.Point(90, 0);
            this.Bar_speech_rate.Size = new System.Drawing.Size(300, 30);
            this.Bar_speech_rate.Minimum = -500;
            this.Bar_speech_rate.Maximum = 500;
            this.Bar_speech_rate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.panel4.Controls.Add(this.lab_speech_rate);
            this.panel4.Controls.Add(this.Bar_speech_rate);
            this.lab_pitch_rate.Location = new System.Drawing.Point(3, 8);
            this.lab_pitch_rate.Size = new System.Drawing.Size(80, 20);
            this.Bar_pitch_rate.Location = new System.Drawing.Point(90, 0);
            this.Bar_pitch_rate.Size = new System.Drawing.Size(300, 30);
            this.Bar_pitch_rate.Minimum = -500;
            this.Bar_pitch_rate.Maximum = 500;
            this.Bar_pitch_rate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.panel3.Controls.Add(this.lab_pitch_rate);
            this.panel3.Controls.Add(this.Bar_pitch_rate);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.WrapContents = false;
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.materialLabel1);
            this.flowLayoutPanel2.Controls.Add(this.progressBar1);
            this.flowLayoutPanel2.Controls.Add(this.logoBox1);
            this.panel1.Size = new System.Drawing.Size(400, 45);
            this.btnStart.Location = new System.Drawing.Point(3, 5);
            this.btnStart.Size = new System.Drawing.Size(80, 35);
            this.btnStop.Location = new System.Drawing.Point(90, 5);
            this.btnStop.Size = new System.Drawing.Size(80, 35);
            this.btnTest.Location = new System.Drawing.Point(177, 5);
            this.btnTest.Size = new System.Drawing.Size(80, 35);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnTest);
            this.materialLabel1.Size = new System.Drawing.Size(400, 24);
            this.progressBar1.Size = new System.Drawing.Size(400, 10);
            this.logoBox1.Size = new System.Drawing.Size(600, 200);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(10, 10);
            this.materialLabel17.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.materialLabel17);
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel3);
            this.materialLabel3.Click += new System.EventHandler(this.materialLabel3_Click);
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel4);
            this.materialLabel4.Click += new System.EventHandler(this.materialLabel4_Click);
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel5);
            this.materialLabel5.Click += new System.EventHandler(this.materialLabel5_Click);
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel6);
            this.materialLabel6.Click += new System.EventHandler(this.materialLabel6_Click);
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel7);
            this.materialLabel7.Click += new System.EventHandler(this.materialLabel7_Click);
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel8);
            this.materialLabel8.Click += new System.EventHandler(this.materialLabel8_Click);
            this.materialLabel9.AutoSize = true;
            this.materialLabel9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel9);
            this.materialLabel9.Click += new System.EventHandler(this.materialLabel9_Click);
            this.materialLabel10.AutoSize = true;
            this.materialLabel10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel10);
            this.materialLabel10.Click += new System.EventHandler(this.materialLabel10_Click);
            this.materialLabel11.AutoSize = true;
            this.materialLabel11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(this.materialLabel11);
            this.materialLabel11.Click += new System.EventHandler(this.materialLabel11_Click);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnTest.Click += new System.EventHandler(this.materialButton1_Click);
            this.Slider_Volume.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.Bar_speech_rate.Scroll += new System.EventHandler(this.Bar_speech_rate_Scroll);
            this.Bar_pitch_rate.Scroll += new System.EventHandler(this.Bar_speech_rate_Scroll);
            this.Load += new System.EventHandler(this.Tool_VideoRepair_Load);
            // 
            // Tool_AliTTS
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Tool_AliTTS";
            this.Size = new System.Drawing.Size(800, 800);
            this.ResumeLayout(false);
        }
    }
}
