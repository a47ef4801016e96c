namespace TikTokHelper.V2.Parts.Tools
{
    partial class AliyunAudioToSrt
    {
        public System.Windows.Forms.Panel panel3;
        public MaterialSkin.Controls.MaterialRadioButton RadioSrtFile;
        public MaterialSkin.Controls.MaterialRadioButton RadioAliyun;
        public MaterialSkin.Controls.MaterialTextBox2 SrtLrcText;

        private void InitializeComponent()
        {
            this.materialLabel16 = new MaterialSkin.Controls.MaterialLabel();
            this.chkAutoSrt = new MaterialSkin.Controls.MaterialCheckbox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbbFonts = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.cbbFontSize = new MaterialSkin.Controls.MaterialComboBox();
            this.btnBorderColor = new MaterialSkin.Controls.MaterialButton();
            this.label2 = new System.Windows.Forms.Label();
            this.chkDisplayBorder = new MaterialSkin.Controls.MaterialCheckbox();
            this.radTop = new MaterialSkin.Controls.MaterialRadioButton();
            this.radMiddle = new MaterialSkin.Controls.MaterialRadioButton();
            this.radUnder = new MaterialSkin.Controls.MaterialRadioButton();
            this.radBottom = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RadioSrtFile = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadioAliyun = new MaterialSkin.Controls.MaterialRadioButton();
            this.SrtLrcText = new MaterialSkin.Controls.MaterialTextBox2();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            }
            this.tableLayoutPanel2.RowCount = 5;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            }
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.materialLabel16, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkAutoSrt, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialButton1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbbFonts, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbbFontSize, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkDisplayBorder, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnBorderColor, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.radTop, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.radMiddle, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.radUnder, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.radBottom, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 4);
            this.tableLayoutPanel2.SetColumnSpan(this.panel3, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(480, 240);
            // 
            // materialLabel16
            // 
            this.materialLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel16.Name = "materialLabel16";
            this.materialLabel16.Text = "字幕";
            // 
            // chkAutoSrt
            // 
            this.chkAutoSrt.Name = "chkAutoSrt";
            this.chkAutoSrt.Size = new System.Drawing.Size(110, 30);
            this.chkAutoSrt.Text = "自动添加字幕";
            this.chkAutoSrt.CheckedChanged += new System.EventHandler(this.chkAutoSrt_CheckedChanged);
            // 
            // materialButton1
            // 
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 30);
            this.materialButton1.Text = "字幕颜色";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 30);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "字体：";
            // 
            // cbbFonts
            // 
            this.cbbFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbFonts.Name = "cbbFonts";
            this.cbbFonts.SelectedIndexChanged += new System.EventHandler(this.cbbFonts_SelectedIndexChanged);
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "大小：";
            // 
            // cbbFontSize
            // 
            this.cbbFontSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbFontSize.Items.AddRange(new object[] { "12", "16", "20", "24", "28", "32", "36", "48" });
            this.cbbFontSize.Name = "cbbFontSize";
            this.cbbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbbFontSize_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "边框：";
            // 
            // chkDisplayBorder
            // 
            this.chkDisplayBorder.Name = "chkDisplayBorder";
            this.chkDisplayBorder.Size = new System.Drawing.Size(110, 30);
            this.chkDisplayBorder.Text = "显示边框";
            this.chkDisplayBorder.CheckedChanged += new System.EventHandler(this.chkDisplayBorder_CheckedChanged);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(100, 30);
            this.btnBorderColor.Text = "边框颜色";
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // radTop
            // 
            this.radTop.Name = "radTop";
            this.radTop.Size = new System.Drawing.Size(100, 30);
            this.radTop.Text = "顶部";
            this.radTop.CheckedChanged += new System.EventHandler(this.radTop_CheckedChanged);
            // 
            // radMiddle
            // 
            this.radMiddle.Name = "radMiddle";
            this.radMiddle.Size = new System.Drawing.Size(100, 30);
            this.radMiddle.Text = "中间";
            this.radMiddle.CheckedChanged += new System.EventHandler(this.radMiddle_CheckedChanged);
            // 
            // radUnder
            // 
            this.radUnder.Name = "radUnder";
            this.radUnder.Size = new System.Drawing.Size(100, 30);
            this.radUnder.Text = "下方";
            this.radUnder.CheckedChanged += new System.EventHandler(this.radUnder_CheckedChanged);
            // 
            // radBottom
            // 
            this.radBottom.Checked = true;
            this.radBottom.Name = "radBottom";
            this.radBottom.Size = new System.Drawing.Size(100, 30);
            this.radBottom.Text = "底部";
            this.radBottom.CheckedChanged += new System.EventHandler(this.radBottom_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RadioSrtFile);
            this.panel3.Controls.Add(this.RadioAliyun);
            this.panel3.Controls.Add(this.SrtLrcText);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // RadioSrtFile
            // 
            this.RadioSrtFile.Location = new System.Drawing.Point(0, 0);
            this.RadioSrtFile.Name = "RadioSrtFile";
            this.RadioSrtFile.Size = new System.Drawing.Size(110, 30);
            this.RadioSrtFile.Text = "外部字幕";
            // 
            // RadioAliyun
            // 
            this.RadioAliyun.Location = new System.Drawing.Point(120, 0);
            this.RadioAliyun.Name = "RadioAliyun";
            this.RadioAliyun.Size = new System.Drawing.Size(140, 30);
            this.RadioAliyun.Text = "阿里云语音识别";
            // 
            // SrtLrcText
            // 
            this.SrtLrcText.Hint = "外部字幕路径";
            this.SrtLrcText.Location = new System.Drawing.Point(0, 36);
            this.SrtLrcText.Name = "SrtLrcText";
            this.SrtLrcText.Size = new System.Drawing.Size(400, 30);
            // 
            // AliyunAudioToSrt
            // 
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "AliyunAudioToSrt";
            this.Size = new System.Drawing.Size(480, 240);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
