using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Video
{
    partial class VideoTemplateCreator
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            this.tableLayoutPanel2 = new TableLayoutPanel { Name = "tableLayoutPanel2", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard { Name = "materialCard1", Dock = DockStyle.Fill };
            this.materialCard2 = new MaterialSkin.Controls.MaterialCard { Name = "materialCard2", Dock = DockStyle.Fill };
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard { Name = "materialCard3", Dock = DockStyle.Fill };
            this.materialCard4 = new MaterialSkin.Controls.MaterialCard { Name = "materialCard4", Location = new Point(10, 90), Size = new Size(460, 80) };
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel { Name = "materialLabel3", Text = "模板名称", Location = new Point(10, 10), Size = new Size(80, 23) };
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel { Name = "materialLabel13", Text = "运行日志", Location = new Point(10, 10), Size = new Size(80, 23) };
            this.txtTemplateName = new MaterialSkin.Controls.MaterialTextBox2 { Name = "txtTemplateName", Location = new Point(100, 10), Size = new Size(200, 23) };
            this.cbbType = new MaterialSkin.Controls.MaterialComboBox { Name = "cbbType", Location = new Point(310, 10), Size = new Size(160, 23) };
            this.pic_back = new PictureBox { Name = "pic_back", Location = new Point(10, 45), Size = new Size(32, 32), Cursor = Cursors.Hand };
            this.btnAddScene = new MaterialSkin.Controls.MaterialButton { Name = "btnAddScene", Text = "添加场景", Location = new Point(50, 45), Size = new Size(100, 36) };
            this.btnRemoveScene = new MaterialSkin.Controls.MaterialButton { Name = "btnRemoveScene", Text = "删除场景", Location = new Point(160, 45), Size = new Size(100, 36), Enabled = false };
            this.btnView = new MaterialSkin.Controls.MaterialButton { Name = "btnView", Text = "预览", Location = new Point(270, 45), Size = new Size(80, 36), Enabled = false };
            this.btnSubmit = new MaterialSkin.Controls.MaterialButton { Name = "btnSubmit", Text = "提交", Location = new Point(360, 45), Size = new Size(80, 36) };
            this.txtBeginVideo = new MaterialSkin.Controls.MaterialTextBox2 { Name = "txtBeginVideo", Location = new Point(10, 10), Size = new Size(300, 23) };
            this.btnSelectBeginVideo = new MaterialSkin.Controls.MaterialButton { Name = "btnSelectBeginVideo", Text = "选择开头视频", Location = new Point(320, 5), Size = new Size(130, 30) };
            this.txtEndVideo = new MaterialSkin.Controls.MaterialTextBox2 { Name = "txtEndVideo", Location = new Point(10, 45), Size = new Size(300, 23) };
            this.btnSelectEndVideo = new MaterialSkin.Controls.MaterialButton { Name = "btnSelectEndVideo", Text = "选择结尾视频", Location = new Point(320, 40), Size = new Size(130, 30) };
            this.txtMusic = new MaterialSkin.Controls.MaterialTextBox2 { Name = "txtMusic", Text = "无背景音乐", Location = new Point(10, 180), Size = new Size(300, 23) };
            this.btnSelectMusic = new MaterialSkin.Controls.MaterialButton { Name = "btnSelectMusic", Text = "选择音乐", Location = new Point(320, 175), Size = new Size(130, 30) };
            this.sourceVideoVol = new MaterialSkin.Controls.MaterialSlider { Name = "sourceVideoVol", Text = "原声音量", Location = new Point(10, 215), Size = new Size(220, 30), Value = 100 };
            this.volInsertMusicSource = new MaterialSkin.Controls.MaterialSlider { Name = "volInsertMusicSource", Text = "背景音乐音量", Location = new Point(240, 215), Size = new Size(220, 30), Value = 50 };
            this.panel3 = new Panel { Name = "panel3", Location = new Point(10, 255), Size = new Size(460, 30) };
            this.radio1920x1080 = new MaterialSkin.Controls.MaterialRadioButton { Name = "radio1920x1080", Text = "1920x1080", Location = new Point(0, 0), Size = new Size(110, 26) };
            this.radio1080x1920 = new MaterialSkin.Controls.MaterialRadioButton { Name = "radio1080x1920", Text = "1080x1920", Location = new Point(120, 0), Size = new Size(110, 26) };
            this.radioOriginalScale = new MaterialSkin.Controls.MaterialRadioButton { Name = "radioOriginalScale", Text = "原比例", Location = new Point(240, 0), Size = new Size(110, 26), Checked = true };
            this.videoDrawText1 = new TikTokHelper.V2.Parts.Tools.VideoDrawText { Name = "videoDrawText1", Location = new Point(10, 295) };
            this.aliyunAudioToSrt1 = new TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt { Name = "aliyunAudioToSrt1", Location = new Point(10, 335) };
            this.btnStart = new MaterialSkin.Controls.MaterialButton { Name = "btnStart", Text = "开始", Location = new Point(10, 10), Size = new Size(80, 36), Visible = false };
            this.template_panle = new FlowLayoutPanel { Name = "template_panle", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox { Name = "logoBox1", Dock = DockStyle.Fill };
            this.colorDialog1 = new ColorDialog();

            this.panel3.Controls.AddRange(new Control[] { radio1920x1080, radio1080x1920, radioOriginalScale });
            this.materialCard4.Controls.AddRange(new Control[] { txtBeginVideo, btnSelectBeginVideo, txtEndVideo, btnSelectEndVideo });
            this.materialCard1.Controls.AddRange(new Control[] { materialLabel3, txtTemplateName, cbbType, pic_back, btnAddScene, btnRemoveScene, btnView, btnSubmit, materialCard4, txtMusic, btnSelectMusic, sourceVideoVol, volInsertMusicSource, panel3, videoDrawText1, aliyunAudioToSrt1 });
            this.materialCard2.Controls.Add(template_panle);
            this.materialCard3.Controls.Add(logoBox1);
            this.materialCard3.Controls.Add(materialLabel13);
            this.materialCard3.Controls.Add(btnStart);
            this.tableLayoutPanel2.Controls.Add(materialCard2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(materialCard3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(materialCard1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            this.Controls.Add(tableLayoutPanel1);

            this.VisibleChanged += new System.EventHandler(this.VideoBatch_VisibleChanged);
            this.pic_back.Click += new System.EventHandler(this.pic_back_Click);
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            this.btnRemoveScene.Click += new System.EventHandler(this.btnRemoveScene_Click);
            this.template_panle.ControlRemoved += new ControlEventHandler(this.Template_panle_ControlRemoved);
            this.btnSelectMusic.Click += new System.EventHandler(this.btnSelectMusic_Click);
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSelectBeginVideo.Click += new System.EventHandler(this.btnSelectBeginVideo_Click);
            this.btnSelectEndVideo.Click += new System.EventHandler(this.btnSelectEndVideo_Click);

            this.Name = "VideoTemplateCreator";
            this.Text = "创建模板";
            this.ClientSize = new Size(1000, 640);
        }
    }
}
