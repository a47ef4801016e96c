namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    partial class Tool_WatermarkRemoval
    {
        private MaterialSkin.Controls.MaterialCard taskCard;
        private MaterialSkin.Controls.MaterialTextBox2 txtWaterX;
        private MaterialSkin.Controls.MaterialTextBox2 txtWaterY;
        private MaterialSkin.Controls.MaterialTextBox2 txtWaterW;
        private MaterialSkin.Controls.MaterialTextBox2 txtWaterH;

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
            this.pictureBox1 = new TikTokHelper.MyForms.UC.CutImageBox(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelectMediaFile = new MaterialSkin.Controls.MaterialButton();
            this.metroTrackBar1 = new MaterialSkin.Controls.MaterialSlider();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labFolder = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Source = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.folderSelect_OutPut = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.listBox_Log = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPreview = new MaterialSkin.Controls.MaterialButton();
            this.panel_fontConfig = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RadioAdd = new MaterialSkin.Controls.MaterialRadioButton();
            this.radioRemove = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.txtEndTime = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtStartTime = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel18 = new MaterialSkin.Controls.MaterialLabel();
            this.btnClearBgcolor = new MaterialSkin.Controls.MaterialButton();
            this.fontFileSelect1 = new TikTokHelper.V2.Parts.Tools.FontFileSelect();
            this.btnBorderColor = new MaterialSkin.Controls.MaterialButton();
            this.labBorderColor = new System.Windows.Forms.Label();
            this.btnBgColor = new MaterialSkin.Controls.MaterialButton();
            this.labTxtBgcolor = new System.Windows.Forms.Label();
            this.btnFontColor = new MaterialSkin.Controls.MaterialButton();
            this.labFontColor = new System.Windows.Forms.Label();
            this.btnEdit = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.txtWords = new MaterialSkin.Controls.MaterialTextBox2();
            this.cbb_borderWidth = new MaterialSkin.Controls.MaterialComboBox();
            this.chkRoll = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialLabel17 = new MaterialSkin.Controls.MaterialLabel();
            this.viewPicbox = new System.Windows.Forms.PictureBox();
            this.taskCard = new MaterialSkin.Controls.MaterialCard();
            this.txtWaterX = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtWaterY = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtWaterW = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtWaterH = new MaterialSkin.Controls.MaterialTextBox2();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.taskCard, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel_fontConfig, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 6);
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.Controls.Add(this.btnSelectMediaFile, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.metroTrackBar1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.labFolder, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.folderSelect_Source, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.folderSelect_OutPut, 1, 1);
            // 
            // btnSelectMediaFile
            // 
            this.btnSelectMediaFile.Name = "btnSelectMediaFile";
            this.btnSelectMediaFile.Text = "抽取水印示例视频";
            this.btnSelectMediaFile.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // metroTrackBar1
            // 
            this.metroTrackBar1.Name = "metroTrackBar1";
            this.metroTrackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labFolder
            // 
            this.labFolder.Name = "labFolder";
            this.labFolder.Text = "输入目录";
            this.labFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // materialLabel2
            // 
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "输出目录";
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // folderSelect_Source
            // 
            this.folderSelect_Source.Name = "folderSelect_Source";
            this.folderSelect_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // folderSelect_OutPut
            // 
            this.folderSelect_OutPut.Name = "folderSelect_OutPut";
            this.folderSelect_OutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "等待开始";
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.materialLabel1.Size = new System.Drawing.Size(600, 24);
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Size = new System.Drawing.Size(600, 10);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(600, 45);
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "停止";
            this.btnStop.Location = new System.Drawing.Point(90, 5);
            this.btnStop.Size = new System.Drawing.Size(80, 35);
            this.panel1.Controls.Add(this.btnStop);
            // 
            // btnStart
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "开始";
            this.btnStart.Location = new System.Drawing.Point(5, 5);
            this.btnStart.Size = new System.Drawing.Size(80, 35);
            this.panel1.Controls.Add(this.btnStart);
            // 
            // listBox_Log
            // 
            this.listBox_Log.Name = "listBox_Log";
            this.listBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnPreview
            // 
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "预览";
            this.btnPreview.Location = new System.Drawing.Point(175, 5);
            this.btnPreview.Size = new System.Drawing.Size(80, 35);
            this.panel1.Controls.Add(this.btnPreview);
            // 
            // panel_fontConfig
            // 
            this.panel_fontConfig.Name = "panel_fontConfig";
            this.panel_fontConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // RadioAdd
            // 
            this.RadioAdd.Name = "RadioAdd";
            this.RadioAdd.Text = "添加文字水印";
            this.RadioAdd.Location = new System.Drawing.Point(130, 5);
            this.RadioAdd.Size = new System.Drawing.Size(140, 30);
            this.panel3.Controls.Add(this.RadioAdd);
            // 
            // radioRemove
            // 
            this.radioRemove.Name = "radioRemove";
            this.radioRemove.Text = "去除水印";
            this.radioRemove.Location = new System.Drawing.Point(5, 5);
            this.radioRemove.Size = new System.Drawing.Size(120, 30);
            this.panel3.Controls.Add(this.radioRemove);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "开始时间";
            this.materialLabel3.Location = new System.Drawing.Point(5, 5);
            this.materialLabel3.Size = new System.Drawing.Size(60, 20);
            this.panel_fontConfig.Controls.Add(this.materialLabel3);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "结束时间";
            this.materialLabel4.Location = new System.Drawing.Point(160, 5);
            this.materialLabel4.Size = new System.Drawing.Size(60, 20);
            this.panel_fontConfig.Controls.Add(this.materialLabel4);
            // 
            // materialLabel5
            // 
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "文字";
            this.materialLabel5.Location = new System.Drawing.Point(5, 40);
            this.materialLabel5.Size = new System.Drawing.Size(60, 20);
            this.panel_fontConfig.Controls.Add(this.materialLabel5);
            // 
            // materialLabel6
            // 
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "字体";
            this.materialLabel6.Location = new System.Drawing.Point(5, 75);
            this.materialLabel6.Size = new System.Drawing.Size(60, 20);
            this.panel_fontConfig.Controls.Add(this.materialLabel6);
            // 
            // txtEndTime
            // 
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Location = new System.Drawing.Point(225, 0);
            this.txtEndTime.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.txtEndTime);
            // 
            // txtStartTime
            // 
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Location = new System.Drawing.Point(70, 0);
            this.txtStartTime.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.txtStartTime);
            // 
            // materialLabel18
            // 
            this.materialLabel18.Name = "materialLabel18";
            this.materialLabel18.Text = "边框宽度";
            this.materialLabel18.Location = new System.Drawing.Point(5, 150);
            this.materialLabel18.Size = new System.Drawing.Size(60, 20);
            this.panel_fontConfig.Controls.Add(this.materialLabel18);
            // 
            // btnClearBgcolor
            // 
            this.btnClearBgcolor.Name = "btnClearBgcolor";
            this.btnClearBgcolor.Text = "清除背景色";
            this.btnClearBgcolor.Location = new System.Drawing.Point(225, 110);
            this.btnClearBgcolor.Size = new System.Drawing.Size(90, 30);
            this.panel_fontConfig.Controls.Add(this.btnClearBgcolor);
            // 
            // fontFileSelect1
            // 
            this.fontFileSelect1.Name = "fontFileSelect1";
            this.fontFileSelect1.Location = new System.Drawing.Point(70, 70);
            this.fontFileSelect1.Size = new System.Drawing.Size(310, 35);
            this.panel_fontConfig.Controls.Add(this.fontFileSelect1);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Text = "边框颜色";
            this.btnBorderColor.Location = new System.Drawing.Point(320, 110);
            this.btnBorderColor.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.btnBorderColor);
            // 
            // labBorderColor
            // 
            this.labBorderColor.Name = "labBorderColor";
            this.labBorderColor.Location = new System.Drawing.Point(405, 115);
            this.labBorderColor.Size = new System.Drawing.Size(20, 20);
            this.panel_fontConfig.Controls.Add(this.labBorderColor);
            // 
            // btnBgColor
            // 
            this.btnBgColor.Name = "btnBgColor";
            this.btnBgColor.Text = "背景颜色";
            this.btnBgColor.Location = new System.Drawing.Point(115, 110);
            this.btnBgColor.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.btnBgColor);
            // 
            // labTxtBgcolor
            // 
            this.labTxtBgcolor.Name = "labTxtBgcolor";
            this.labTxtBgcolor.Location = new System.Drawing.Point(200, 115);
            this.labTxtBgcolor.Size = new System.Drawing.Size(20, 20);
            this.panel_fontConfig.Controls.Add(this.labTxtBgcolor);
            // 
            // btnFontColor
            // 
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Text = "文字颜色";
            this.btnFontColor.Location = new System.Drawing.Point(5, 110);
            this.btnFontColor.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.btnFontColor);
            // 
            // labFontColor
            // 
            this.labFontColor.Name = "labFontColor";
            this.labFontColor.Location = new System.Drawing.Point(90, 115);
            this.labFontColor.Size = new System.Drawing.Size(20, 20);
            this.panel_fontConfig.Controls.Add(this.labFontColor);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "添加";
            this.btnEdit.Location = new System.Drawing.Point(310, 35);
            this.btnEdit.Size = new System.Drawing.Size(70, 30);
            this.panel_fontConfig.Controls.Add(this.btnEdit);
            // 
            // materialButton1
            // 
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Text = "编辑添加的文字";
            this.materialButton1.Location = new System.Drawing.Point(385, 35);
            this.materialButton1.Size = new System.Drawing.Size(130, 30);
            this.panel_fontConfig.Controls.Add(this.materialButton1);
            // 
            // txtWords
            // 
            this.txtWords.Name = "txtWords";
            this.txtWords.Location = new System.Drawing.Point(70, 35);
            this.txtWords.Size = new System.Drawing.Size(235, 30);
            this.panel_fontConfig.Controls.Add(this.txtWords);
            // 
            // cbb_borderWidth
            // 
            this.cbb_borderWidth.Name = "cbb_borderWidth";
            this.cbb_borderWidth.Location = new System.Drawing.Point(70, 145);
            this.cbb_borderWidth.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.cbb_borderWidth);
            // 
            // chkRoll
            // 
            this.chkRoll.Name = "chkRoll";
            this.chkRoll.Text = "滚动";
            this.chkRoll.Location = new System.Drawing.Point(160, 145);
            this.chkRoll.Size = new System.Drawing.Size(80, 30);
            this.panel_fontConfig.Controls.Add(this.chkRoll);
            // 
            // materialLabel17
            // 
            this.materialLabel17.Name = "materialLabel17";
            this.materialLabel17.Text = "水印位置 X Y 宽 高";
            this.materialLabel17.Location = new System.Drawing.Point(280, 10);
            this.materialLabel17.Size = new System.Drawing.Size(130, 20);
            this.panel3.Controls.Add(this.materialLabel17);
            // 
            // viewPicbox
            // 
            this.viewPicbox.Name = "viewPicbox";
            // 
            // taskCard
            // 
            this.taskCard.Name = "taskCard";
            this.taskCard.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtWaterX
            // 
            this.txtWaterX.Name = "txtWaterX";
            this.txtWaterX.Location = new System.Drawing.Point(5, 5);
            this.txtWaterX.Size = new System.Drawing.Size(60, 30);
            this.taskCard.Controls.Add(this.txtWaterX);
            // 
            // txtWaterY
            // 
            this.txtWaterY.Name = "txtWaterY";
            this.txtWaterY.Location = new System.Drawing.Point(70, 5);
            this.txtWaterY.Size = new System.Drawing.Size(60, 30);
            this.taskCard.Controls.Add(this.txtWaterY);
            // 
            // txtWaterW
            // 
            this.txtWaterW.Name = "txtWaterW";
            this.txtWaterW.Location = new System.Drawing.Point(135, 5);
            this.txtWaterW.Size = new System.Drawing.Size(60, 30);
            this.taskCard.Controls.Add(this.txtWaterW);
            // 
            // txtWaterH
            // 
            this.txtWaterH.Name = "txtWaterH";
            this.txtWaterH.Location = new System.Drawing.Point(200, 5);
            this.txtWaterH.Size = new System.Drawing.Size(60, 30);
            this.taskCard.Controls.Add(this.txtWaterH);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.listBox_Log);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.materialLabel1);
            this.panel2.Controls.Add(this.panel1);
            this.radioRemove.Checked = true;
            this.panel_fontConfig.Visible = false;
            this.viewPicbox.Size = new System.Drawing.Size(120, 90);
            this.folderSelect_Source.Description = "输入目录";
            this.folderSelect_OutPut.Description = "输出目录";
            this.cbb_borderWidth.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            this.txtWaterX.Text = "0";
            this.txtWaterY.Text = "0";
            this.txtWaterW.Text = "0";
            this.txtWaterH.Text = "0";
            this.taskCard.Size = new System.Drawing.Size(600, 40);
            this.Load += new System.EventHandler(this.Tool_WatermarkRemoval_Load);
            this.btnSelectMediaFile.Click += new System.EventHandler(this.btnSelectMediaFile_Click);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.metroTrackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.metroTrackBar1_MouseUp);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.RadioAdd.CheckedChanged += new System.EventHandler(this.RadioAdd_CheckedChanged);
            this.radioRemove.CheckedChanged += new System.EventHandler(this.radioRemove_CheckedChanged);
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            this.labTxtBgcolor.Click += new System.EventHandler(this.labTxtBgcolor_Click);
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.pictureBox1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Label_MouseWheel);
            // 
            // Tool_WatermarkRemoval
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Tool_WatermarkRemoval";
            this.Size = new System.Drawing.Size(800, 900);
            this.ResumeLayout(false);
        }
    }
}
