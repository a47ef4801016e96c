namespace TikTokHelper.V2.Parts.Video
{
    partial class ImageToVideo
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Source = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.folderSelect_Musics = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Output = new TikTokHelper.V2.Parts.Tools.FolderSelect();
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard();
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtImages = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radMuisc = new MaterialSkin.Controls.MaterialRadioButton();
            this.radVideo = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radio1920x1080 = new MaterialSkin.Controls.MaterialRadioButton();
            this.radio1080x1920 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.txtImagePlaySecond = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.aliyunAudioToSrt1 = new TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.materialCard3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 700);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel2.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialCard3, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard1.Controls.Add(this.materialLabel1);
            this.materialCard1.Controls.Add(this.folderSelect_Source);
            this.materialCard1.Controls.Add(this.materialLabel2);
            this.materialCard1.Controls.Add(this.folderSelect_Musics);
            this.materialCard1.Controls.Add(this.panel2);
            this.materialCard1.Controls.Add(this.materialLabel3);
            this.materialCard1.Controls.Add(this.panel3);
            this.materialCard1.Controls.Add(this.materialLabel7);
            this.materialCard1.Controls.Add(this.txtImagePlaySecond);
            this.materialCard1.Controls.Add(this.materialLabel10);
            this.materialCard1.Controls.Add(this.materialLabel5);
            this.materialCard1.Controls.Add(this.txtCountNumber);
            this.materialCard1.Controls.Add(this.materialLabel4);
            this.materialCard1.Controls.Add(this.folderSelect_Output);
            this.materialCard1.Controls.Add(this.materialLabel8);
            this.materialCard1.Controls.Add(this.aliyunAudioToSrt1);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard1.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Location = new System.Drawing.Point(17, 20);
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "图片文件夹";
            // 
            // folderSelect_Source
            // 
            this.folderSelect_Source.Location = new System.Drawing.Point(120, 12);
            this.folderSelect_Source.Name = "folderSelect_Source";
            this.folderSelect_Source.Size = new System.Drawing.Size(440, 36);
            this.folderSelect_Source.TabIndex = 1;
            this.folderSelect_Source.Load += new System.EventHandler(this.folderSelect_Source_Load);
            // 
            // materialLabel2
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Location = new System.Drawing.Point(17, 66);
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "背景音乐";
            // 
            // folderSelect_Musics
            // 
            this.folderSelect_Musics.Location = new System.Drawing.Point(120, 58);
            this.folderSelect_Musics.Name = "folderSelect_Musics";
            this.folderSelect_Musics.Size = new System.Drawing.Size(440, 36);
            this.folderSelect_Musics.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radMuisc);
            this.panel2.Controls.Add(this.radVideo);
            this.panel2.Location = new System.Drawing.Point(120, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 40);
            this.panel2.TabIndex = 3;
            // 
            // radMuisc
            // 
            this.radMuisc.AutoSize = true;
            this.radMuisc.Checked = true;
            this.radMuisc.Depth = 0;
            this.radMuisc.Location = new System.Drawing.Point(0, 0);
            this.radMuisc.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radMuisc.MouseState = MaterialSkin.MouseState.HOVER;
            this.radMuisc.Name = "radMuisc";
            this.radMuisc.Ripple = true;
            this.radMuisc.TabIndex = 0;
            this.radMuisc.TabStop = true;
            this.radMuisc.Text = "交错音乐";
            // 
            // radVideo
            // 
            this.radVideo.AutoSize = true;
            this.radVideo.Depth = 0;
            this.radVideo.Location = new System.Drawing.Point(180, 0);
            this.radVideo.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radVideo.MouseState = MaterialSkin.MouseState.HOVER;
            this.radVideo.Name = "radVideo";
            this.radVideo.Ripple = true;
            this.radVideo.TabIndex = 1;
            this.radVideo.Text = "单文件";
            // 
            // materialLabel3
            // 
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Location = new System.Drawing.Point(17, 156);
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "视频尺寸";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio1920x1080);
            this.panel3.Controls.Add(this.radio1080x1920);
            this.panel3.Location = new System.Drawing.Point(120, 146);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 40);
            this.panel3.TabIndex = 4;
            // 
            // radio1920x1080
            // 
            this.radio1920x1080.AutoSize = true;
            this.radio1920x1080.Depth = 0;
            this.radio1920x1080.Location = new System.Drawing.Point(0, 0);
            this.radio1920x1080.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radio1920x1080.MouseState = MaterialSkin.MouseState.HOVER;
            this.radio1920x1080.Name = "radio1920x1080";
            this.radio1920x1080.Ripple = true;
            this.radio1920x1080.TabIndex = 0;
            this.radio1920x1080.Text = "1920*1080";
            // 
            // radio1080x1920
            // 
            this.radio1080x1920.AutoSize = true;
            this.radio1080x1920.Checked = true;
            this.radio1080x1920.Depth = 0;
            this.radio1080x1920.Location = new System.Drawing.Point(180, 0);
            this.radio1080x1920.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radio1080x1920.MouseState = MaterialSkin.MouseState.HOVER;
            this.radio1080x1920.Name = "radio1080x1920";
            this.radio1080x1920.Ripple = true;
            this.radio1080x1920.TabIndex = 1;
            this.radio1080x1920.TabStop = true;
            this.radio1080x1920.Text = "1080*1920";
            // 
            // materialLabel7
            // 
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Depth = 0;
            this.materialLabel7.Location = new System.Drawing.Point(17, 204);
            this.materialLabel7.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "图片播放";
            // 
            // txtImagePlaySecond
            // 
            this.txtImagePlaySecond.Depth = 0;
            this.txtImagePlaySecond.Location = new System.Drawing.Point(120, 192);
            this.txtImagePlaySecond.MouseState = MaterialSkin.MouseState.OUT;
            this.txtImagePlaySecond.Name = "txtImagePlaySecond";
            this.txtImagePlaySecond.Size = new System.Drawing.Size(100, 36);
            this.txtImagePlaySecond.TabIndex = 5;
            this.txtImagePlaySecond.Text = "3";
            // 
            // materialLabel10
            // 
            this.materialLabel10.AutoSize = true;
            this.materialLabel10.Depth = 0;
            this.materialLabel10.Location = new System.Drawing.Point(230, 204);
            this.materialLabel10.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.Text = "秒";
            // 
            // materialLabel5
            // 
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Depth = 0;
            this.materialLabel5.Location = new System.Drawing.Point(290, 204);
            this.materialLabel5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "生成数量";
            // 
            // txtCountNumber
            // 
            this.txtCountNumber.Location = new System.Drawing.Point(370, 200);
            this.txtCountNumber.Size = new System.Drawing.Size(100, 24);
            this.txtCountNumber.TabIndex = 5;
            // 
            // materialLabel4
            // 
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Depth = 0;
            this.materialLabel4.Location = new System.Drawing.Point(17, 250);
            this.materialLabel4.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "输出文件夹";
            // 
            // folderSelect_Output
            // 
            this.folderSelect_Output.Location = new System.Drawing.Point(120, 242);
            this.folderSelect_Output.Name = "folderSelect_Output";
            this.folderSelect_Output.Size = new System.Drawing.Size(440, 36);
            this.folderSelect_Output.TabIndex = 6;
            // 
            // materialLabel8
            // 
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Depth = 0;
            this.materialLabel8.Location = new System.Drawing.Point(17, 296);
            this.materialLabel8.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "语音字幕";
            // 
            // aliyunAudioToSrt1
            // 
            this.aliyunAudioToSrt1.Location = new System.Drawing.Point(120, 288);
            this.aliyunAudioToSrt1.Name = "aliyunAudioToSrt1";
            this.aliyunAudioToSrt1.Size = new System.Drawing.Size(440, 120);
            this.aliyunAudioToSrt1.TabIndex = 7;
            // 
            // materialCard3
            // 
            this.materialCard3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard3.Controls.Add(this.tableLayoutPanel3);
            this.materialCard3.Controls.Add(this.materialLabel13);
            this.materialCard3.Depth = 0;
            this.materialCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard3.TabIndex = 1;
            // 
            // materialLabel13
            // 
            this.materialLabel13.Depth = 0;
            this.materialLabel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.materialLabel13.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel13.Name = "materialLabel13";
            this.materialLabel13.Size = new System.Drawing.Size(400, 24);
            this.materialLabel13.Text = "图片列表";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.materialLabel6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtImages, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // materialLabel6
            // 
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.Depth = 0;
            this.materialLabel6.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "已加载图片";
            // 
            // txtImages
            // 
            this.txtImages.Depth = 0;
            this.txtImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImages.MouseState = MaterialSkin.MouseState.OUT;
            this.txtImages.Name = "txtImages";
            this.txtImages.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.logoBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStart.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnStart.Depth = 0;
            this.btnStart.HighEmphasis = true;
            this.btnStart.Location = new System.Drawing.Point(12, 16);
            this.btnStart.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 36);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "开始";
            this.btnStart.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnStart.UseAccentColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStop.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnStop.Depth = 0;
            this.btnStop.HighEmphasis = true;
            this.btnStop.Location = new System.Drawing.Point(124, 16);
            this.btnStop.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 36);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "停止";
            this.btnStop.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnStop.UseAccentColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Depth = 0;
            this.progressBar1.Location = new System.Drawing.Point(240, 30);
            this.progressBar1.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(600, 5);
            this.progressBar1.TabIndex = 2;
            // 
            // logoBox1
            // 
            this.logoBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logoBox1.Location = new System.Drawing.Point(960, 4);
            this.logoBox1.Name = "logoBox1";
            this.logoBox1.Size = new System.Drawing.Size(120, 60);
            this.logoBox1.TabIndex = 3;
            // 
            // ImageToVideo
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ImageToVideo";
            this.Size = new System.Drawing.Size(1100, 700);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.materialCard1.ResumeLayout(false);
            this.materialCard1.PerformLayout();
            this.materialCard3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private TikTokHelper.V2.Parts.Tools.FolderSelect folderSelect_Source;
        private TikTokHelper.V2.Parts.Tools.FolderSelect folderSelect_Musics;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private TikTokHelper.V2.Parts.Tools.FolderSelect folderSelect_Output;
        private MaterialSkin.Controls.MaterialCard materialCard3;
        private MaterialSkin.Controls.MaterialLabel materialLabel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialSkin.Controls.MaterialTextBox2 txtImages;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnStart;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private MaterialSkin.Controls.MaterialProgressBar progressBar1;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialRadioButton radMuisc;
        private MaterialSkin.Controls.MaterialRadioButton radVideo;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton radio1920x1080;
        private MaterialSkin.Controls.MaterialRadioButton radio1080x1920;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialTextBox2 txtImagePlaySecond;
        private MaterialSkin.Controls.MaterialLabel materialLabel10;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt aliyunAudioToSrt1;
    }
}
