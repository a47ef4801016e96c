namespace TikTokHelper.V2.Parts.Tools
{
    partial class VolcEngineAudioToSrt
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel16 = new MaterialSkin.Controls.MaterialLabel();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.LabForceColor = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.cbbFonts = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.cbbFontSize = new MaterialSkin.Controls.MaterialComboBox();
            this.labBorderColor = new System.Windows.Forms.Label();
            this.chkDisplayBorder = new MaterialSkin.Controls.MaterialCheckbox();
            this.btnBorderColor = new MaterialSkin.Controls.MaterialButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTop = new MaterialSkin.Controls.MaterialRadioButton();
            this.radMiddle = new MaterialSkin.Controls.MaterialRadioButton();
            this.radUnder = new MaterialSkin.Controls.MaterialRadioButton();
            this.radBottom = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.numericWrap = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericWrap)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            for (int i = 0; i < 5; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            }
            this.tableLayoutPanel2.Controls.Add(this.materialLabel16, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialButton1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.LabForceColor, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbbFonts, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbbFontSize, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labBorderColor, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkDisplayBorder, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnBorderColor, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 4);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericWrap, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(480, 200);
            // 
            // materialLabel16
            // 
            this.materialLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel16.Name = "materialLabel16";
            this.materialLabel16.Text = "字幕";
            // 
            // materialButton1
            // 
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 30);
            this.materialButton1.Text = "字幕颜色";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // LabForceColor
            // 
            this.LabForceColor.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.LabForceColor.Name = "LabForceColor";
            this.LabForceColor.Size = new System.Drawing.Size(30, 30);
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
            this.cbbFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbFonts.Name = "cbbFonts";
            this.cbbFonts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbbFonts_DrawItem);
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
            // labBorderColor
            // 
            this.labBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labBorderColor.Name = "labBorderColor";
            this.labBorderColor.Text = "边框：";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.radTop);
            this.panel1.Controls.Add(this.radMiddle);
            this.panel1.Controls.Add(this.radUnder);
            this.panel1.Controls.Add(this.radBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // radTop
            // 
            this.radTop.Location = new System.Drawing.Point(0, 0);
            this.radTop.Name = "radTop";
            this.radTop.Size = new System.Drawing.Size(100, 30);
            this.radTop.Text = "顶部";
            this.radTop.CheckedChanged += new System.EventHandler(this.radTop_CheckedChanged);
            // 
            // radMiddle
            // 
            this.radMiddle.Location = new System.Drawing.Point(110, 0);
            this.radMiddle.Name = "radMiddle";
            this.radMiddle.Size = new System.Drawing.Size(100, 30);
            this.radMiddle.Text = "中间";
            this.radMiddle.CheckedChanged += new System.EventHandler(this.radMiddle_CheckedChanged);
            // 
            // radUnder
            // 
            this.radUnder.Location = new System.Drawing.Point(220, 0);
            this.radUnder.Name = "radUnder";
            this.radUnder.Size = new System.Drawing.Size(100, 30);
            this.radUnder.Text = "下方";
            this.radUnder.CheckedChanged += new System.EventHandler(this.radUnder_CheckedChanged);
            // 
            // radBottom
            // 
            this.radBottom.Checked = true;
            this.radBottom.Location = new System.Drawing.Point(330, 0);
            this.radBottom.Name = "radBottom";
            this.radBottom.Size = new System.Drawing.Size(100, 30);
            this.radBottom.Text = "底部";
            this.radBottom.CheckedChanged += new System.EventHandler(this.radBottom_CheckedChanged);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "换行：";
            // 
            // numericWrap
            // 
            this.numericWrap.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericWrap.Name = "numericWrap";
            this.numericWrap.Size = new System.Drawing.Size(100, 30);
            this.numericWrap.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // VolcEngineAudioToSrt
            // 
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "VolcEngineAudioToSrt";
            this.Size = new System.Drawing.Size(480, 200);
            this.Load += new System.EventHandler(this.VolcEngineAudioToSrt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericWrap)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
