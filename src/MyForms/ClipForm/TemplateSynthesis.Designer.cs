using System.Windows.Forms;

namespace TikTokHelper.MyForms.ClipForm
{
    partial class TemplateSynthesis
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btnSelectMediaFile = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.btnSelectTemplate = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.txtSourceDir = new MetroFramework.Controls.MetroTextBox();
            this.btnSelectSource = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.txtOutpuDir = new MetroFramework.Controls.MetroTextBox();
            this.btnSelectOutputDir = new MetroFramework.Controls.MetroButton();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.txtMusicPath = new MetroFramework.Controls.MetroTextBox();
            this.btnSelectMuiscPath = new Button();
            this.metroPanel6 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.NoneMirrorFlip = new MetroFramework.Controls.MetroRadioButton();
            this.hMirrorFlip = new MetroFramework.Controls.MetroRadioButton();
            this.vMirrorFlip = new MetroFramework.Controls.MetroRadioButton();
            this.chkTemplateMute = new MetroFramework.Controls.MetroCheckBox();
            this.chkVideoMute = new MetroFramework.Controls.MetroCheckBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.labVague = new MetroFramework.Controls.MetroLabel();
            this.comVague = new MetroFramework.Controls.MetroComboBox();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.btnDoWork = new MetroFramework.Controls.MetroTile();
            this.btnStop = new MetroFramework.Controls.MetroTile();
            this.btnTestCompose = new MetroFramework.Controls.MetroTile();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroProgressBar_All = new MetroFramework.Controls.MetroProgressBar();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.listBox_Log = new ListBox();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.btnMoveUp = new MetroFramework.Controls.MetroButton();
            this.btnMoveDown = new MetroFramework.Controls.MetroButton();
            this.btnMoveLeft = new MetroFramework.Controls.MetroButton();
            this.btnMoveRight = new MetroFramework.Controls.MetroButton();
            this.pictureBox_Template = new PictureBox();
            this.metroTrackBar1 = new MetroFramework.Controls.MetroTrackBar();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.btnGetCutPic = new MetroFramework.Controls.MetroButton();
            this.pictureBox1 = new TikTokHelper.MyForms.UC.CutImageBox(this.components);
            this.viewPicbox = new PictureBox();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(10, 10);
            this.metroPanel1.Size = new System.Drawing.Size(560, 40);
            this.Controls.Add(this.metroPanel1);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Text = "原视频";
            this.metroLabel1.Location = new System.Drawing.Point(10, 10);
            this.metroLabel1.Size = new System.Drawing.Size(80, 23);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            // 
            // btnSelectMediaFile
            // 
            this.btnSelectMediaFile.Name = "btnSelectMediaFile";
            this.btnSelectMediaFile.Text = "选择视频";
            this.btnSelectMediaFile.Location = new System.Drawing.Point(100, 8);
            this.btnSelectMediaFile.Size = new System.Drawing.Size(100, 25);
            this.btnSelectMediaFile.Click += new System.EventHandler(this.btnSelectMediaFile_Click);
            this.metroPanel1.Controls.Add(this.btnSelectMediaFile);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Text = "模版视频";
            this.metroLabel5.Location = new System.Drawing.Point(220, 10);
            this.metroLabel5.Size = new System.Drawing.Size(80, 23);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            // 
            // btnSelectTemplate
            // 
            this.btnSelectTemplate.Name = "btnSelectTemplate";
            this.btnSelectTemplate.Text = "导入模版";
            this.btnSelectTemplate.Location = new System.Drawing.Point(310, 8);
            this.btnSelectTemplate.Size = new System.Drawing.Size(100, 25);
            this.btnSelectTemplate.Click += new System.EventHandler(this.btnSelectTemplate_Click);
            this.metroPanel1.Controls.Add(this.btnSelectTemplate);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Location = new System.Drawing.Point(10, 55);
            this.metroPanel2.Size = new System.Drawing.Size(560, 80);
            this.Controls.Add(this.metroPanel2);
            // 
            // metroLabel3
            // 
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Text = "视频源目录";
            this.metroLabel3.Location = new System.Drawing.Point(10, 8);
            this.metroLabel3.Size = new System.Drawing.Size(80, 23);
            this.metroPanel2.Controls.Add(this.metroLabel3);
            // 
            // txtSourceDir
            // 
            this.txtSourceDir.Name = "txtSourceDir";
            this.txtSourceDir.Text = "";
            this.txtSourceDir.Location = new System.Drawing.Point(100, 8);
            this.txtSourceDir.Size = new System.Drawing.Size(340, 23);
            this.metroPanel2.Controls.Add(this.txtSourceDir);
            // 
            // btnSelectSource
            // 
            this.btnSelectSource.Name = "btnSelectSource";
            this.btnSelectSource.Text = "选择";
            this.btnSelectSource.Location = new System.Drawing.Point(450, 8);
            this.btnSelectSource.Size = new System.Drawing.Size(80, 23);
            this.btnSelectSource.Click += new System.EventHandler(this.btnSelectSource_Click);
            this.metroPanel2.Controls.Add(this.btnSelectSource);
            // 
            // metroLabel7
            // 
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Text = "输出目录";
            this.metroLabel7.Location = new System.Drawing.Point(10, 42);
            this.metroLabel7.Size = new System.Drawing.Size(80, 23);
            this.metroPanel2.Controls.Add(this.metroLabel7);
            // 
            // txtOutpuDir
            // 
            this.txtOutpuDir.Name = "txtOutpuDir";
            this.txtOutpuDir.Text = "";
            this.txtOutpuDir.Location = new System.Drawing.Point(100, 42);
            this.txtOutpuDir.Size = new System.Drawing.Size(340, 23);
            this.metroPanel2.Controls.Add(this.txtOutpuDir);
            // 
            // btnSelectOutputDir
            // 
            this.btnSelectOutputDir.Name = "btnSelectOutputDir";
            this.btnSelectOutputDir.Text = "选择";
            this.btnSelectOutputDir.Location = new System.Drawing.Point(450, 42);
            this.btnSelectOutputDir.Size = new System.Drawing.Size(80, 23);
            this.btnSelectOutputDir.Click += new System.EventHandler(this.btnSelectOutputDir_Click);
            this.metroPanel2.Controls.Add(this.btnSelectOutputDir);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Location = new System.Drawing.Point(10, 140);
            this.metroPanel3.Size = new System.Drawing.Size(560, 40);
            this.Controls.Add(this.metroPanel3);
            // 
            // metroLabel11
            // 
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Text = "音乐文件夹";
            this.metroLabel11.Location = new System.Drawing.Point(10, 8);
            this.metroLabel11.Size = new System.Drawing.Size(80, 23);
            this.metroPanel3.Controls.Add(this.metroLabel11);
            // 
            // txtMusicPath
            // 
            this.txtMusicPath.Name = "txtMusicPath";
            this.txtMusicPath.Text = "";
            this.txtMusicPath.Location = new System.Drawing.Point(100, 8);
            this.txtMusicPath.Size = new System.Drawing.Size(340, 23);
            this.metroPanel3.Controls.Add(this.txtMusicPath);
            // 
            // btnSelectMuiscPath
            // 
            this.btnSelectMuiscPath.Name = "btnSelectMuiscPath";
            this.btnSelectMuiscPath.Text = "选择";
            this.btnSelectMuiscPath.Location = new System.Drawing.Point(450, 8);
            this.btnSelectMuiscPath.Size = new System.Drawing.Size(80, 23);
            this.btnSelectMuiscPath.Click += new System.EventHandler(this.btnSelectMuiscPath_Click);
            this.metroPanel3.Controls.Add(this.btnSelectMuiscPath);
            // 
            // metroPanel6
            // 
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Location = new System.Drawing.Point(10, 185);
            this.metroPanel6.Size = new System.Drawing.Size(560, 40);
            this.Controls.Add(this.metroPanel6);
            // 
            // metroLabel9
            // 
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Text = "镜像";
            this.metroLabel9.Location = new System.Drawing.Point(10, 8);
            this.metroLabel9.Size = new System.Drawing.Size(60, 23);
            this.metroPanel6.Controls.Add(this.metroLabel9);
            // 
            // NoneMirrorFlip
            // 
            this.NoneMirrorFlip.Name = "NoneMirrorFlip";
            this.NoneMirrorFlip.Text = "不镜像";
            this.NoneMirrorFlip.Location = new System.Drawing.Point(80, 8);
            this.NoneMirrorFlip.Size = new System.Drawing.Size(90, 23);
            this.NoneMirrorFlip.Checked = true;
            this.metroPanel6.Controls.Add(this.NoneMirrorFlip);
            // 
            // hMirrorFlip
            // 
            this.hMirrorFlip.Name = "hMirrorFlip";
            this.hMirrorFlip.Text = "水平镜像";
            this.hMirrorFlip.Location = new System.Drawing.Point(180, 8);
            this.hMirrorFlip.Size = new System.Drawing.Size(90, 23);
            this.metroPanel6.Controls.Add(this.hMirrorFlip);
            // 
            // vMirrorFlip
            // 
            this.vMirrorFlip.Name = "vMirrorFlip";
            this.vMirrorFlip.Text = "垂直镜像";
            this.vMirrorFlip.Location = new System.Drawing.Point(280, 8);
            this.vMirrorFlip.Size = new System.Drawing.Size(90, 23);
            this.metroPanel6.Controls.Add(this.vMirrorFlip);
            // 
            // chkTemplateMute
            // 
            this.chkTemplateMute.Name = "chkTemplateMute";
            this.chkTemplateMute.Text = "模版静音";
            this.chkTemplateMute.Location = new System.Drawing.Point(380, 8);
            this.chkTemplateMute.Size = new System.Drawing.Size(80, 23);
            this.metroPanel6.Controls.Add(this.chkTemplateMute);
            // 
            // chkVideoMute
            // 
            this.chkVideoMute.Name = "chkVideoMute";
            this.chkVideoMute.Text = "视频静音";
            this.chkVideoMute.Location = new System.Drawing.Point(470, 8);
            this.chkVideoMute.Size = new System.Drawing.Size(80, 23);
            this.metroPanel6.Controls.Add(this.chkVideoMute);
            // 
            // radioButton1
            // 
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "批量合成";
            this.radioButton1.Location = new System.Drawing.Point(20, 232);
            this.radioButton1.Size = new System.Drawing.Size(120, 23);
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.Controls.Add(this.radioButton1);
            // 
            // radioButton2
            // 
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "单个合成";
            this.radioButton2.Location = new System.Drawing.Point(150, 232);
            this.radioButton2.Size = new System.Drawing.Size(120, 23);
            this.radioButton2.Checked = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.Controls.Add(this.radioButton2);
            // 
            // labVague
            // 
            this.labVague.Name = "labVague";
            this.labVague.Text = "模糊";
            this.labVague.Location = new System.Drawing.Point(290, 232);
            this.labVague.Size = new System.Drawing.Size(50, 23);
            this.Controls.Add(this.labVague);
            // 
            // comVague
            // 
            this.comVague.Name = "comVague";
            this.comVague.Location = new System.Drawing.Point(340, 232);
            this.comVague.Size = new System.Drawing.Size(120, 23);
            this.comVague.Items.AddRange(new object[] { "不模糊", "轻度模糊", "中度模糊", "重度模糊" });
            this.comVague.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comVague.SelectedIndexChanged += new System.EventHandler(this.comVague_SelectedIndexChanged);
            this.Controls.Add(this.comVague);
            // 
            // metroPanel4
            // 
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Location = new System.Drawing.Point(10, 262);
            this.metroPanel4.Size = new System.Drawing.Size(560, 40);
            this.Controls.Add(this.metroPanel4);
            // 
            // btnDoWork
            // 
            this.btnDoWork.Name = "btnDoWork";
            this.btnDoWork.Text = "开始合成";
            this.btnDoWork.Location = new System.Drawing.Point(10, 5);
            this.btnDoWork.Size = new System.Drawing.Size(100, 30);
            this.btnDoWork.Click += new System.EventHandler(this.btnDoWork_Click);
            this.metroPanel4.Controls.Add(this.btnDoWork);
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "停止";
            this.btnStop.Location = new System.Drawing.Point(120, 5);
            this.btnStop.Size = new System.Drawing.Size(100, 30);
            this.btnStop.Enabled = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.metroPanel4.Controls.Add(this.btnStop);
            // 
            // btnTestCompose
            // 
            this.btnTestCompose.Name = "btnTestCompose";
            this.btnTestCompose.Text = "测试合成";
            this.btnTestCompose.Location = new System.Drawing.Point(230, 5);
            this.btnTestCompose.Size = new System.Drawing.Size(100, 30);
            this.btnTestCompose.Click += new System.EventHandler(this.btnTestCompose_Click);
            this.metroPanel4.Controls.Add(this.btnTestCompose);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Text = "进度";
            this.metroLabel2.Location = new System.Drawing.Point(340, 10);
            this.metroLabel2.Size = new System.Drawing.Size(40, 23);
            this.metroPanel4.Controls.Add(this.metroLabel2);
            // 
            // metroProgressBar_All
            // 
            this.metroProgressBar_All.Name = "metroProgressBar_All";
            this.metroProgressBar_All.Location = new System.Drawing.Point(385, 10);
            this.metroProgressBar_All.Size = new System.Drawing.Size(160, 20);
            this.metroPanel4.Controls.Add(this.metroProgressBar_All);
            // 
            // metroLabel10
            // 
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Text = "日志";
            this.metroLabel10.Location = new System.Drawing.Point(10, 308);
            this.metroLabel10.Size = new System.Drawing.Size(60, 23);
            this.Controls.Add(this.metroLabel10);
            // 
            // listBox_Log
            // 
            this.listBox_Log.Name = "listBox_Log";
            this.listBox_Log.Location = new System.Drawing.Point(10, 335);
            this.listBox_Log.Size = new System.Drawing.Size(560, 200);
            this.Controls.Add(this.listBox_Log);
            // 
            // metroPanel5
            // 
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Location = new System.Drawing.Point(580, 10);
            this.metroPanel5.Size = new System.Drawing.Size(300, 40);
            this.Controls.Add(this.metroPanel5);
            // 
            // metroLabel8
            // 
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Text = "位置";
            this.metroLabel8.Location = new System.Drawing.Point(0, 8);
            this.metroLabel8.Size = new System.Drawing.Size(40, 23);
            this.metroPanel5.Controls.Add(this.metroLabel8);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "上";
            this.btnMoveUp.Location = new System.Drawing.Point(45, 5);
            this.btnMoveUp.Size = new System.Drawing.Size(50, 28);
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            this.metroPanel5.Controls.Add(this.btnMoveUp);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "下";
            this.btnMoveDown.Location = new System.Drawing.Point(100, 5);
            this.btnMoveDown.Size = new System.Drawing.Size(50, 28);
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            this.metroPanel5.Controls.Add(this.btnMoveDown);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Text = "左";
            this.btnMoveLeft.Location = new System.Drawing.Point(155, 5);
            this.btnMoveLeft.Size = new System.Drawing.Size(50, 28);
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            this.metroPanel5.Controls.Add(this.btnMoveLeft);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Text = "右";
            this.btnMoveRight.Location = new System.Drawing.Point(210, 5);
            this.btnMoveRight.Size = new System.Drawing.Size(50, 28);
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            this.metroPanel5.Controls.Add(this.btnMoveRight);
            // 
            // pictureBox_Template
            // 
            this.pictureBox_Template.Name = "pictureBox_Template";
            this.pictureBox_Template.Location = new System.Drawing.Point(600, 60);
            this.pictureBox_Template.Size = new System.Drawing.Size(200, 300);
            this.pictureBox_Template.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox_Template);
            // 
            // metroTrackBar1
            // 
            this.metroTrackBar1.Name = "metroTrackBar1";
            this.metroTrackBar1.Location = new System.Drawing.Point(580, 370);
            this.metroTrackBar1.Size = new System.Drawing.Size(300, 45);
            this.metroTrackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.metroTrackBar1_MouseUp);
            this.Controls.Add(this.metroTrackBar1);
            // 
            // metroLabel6
            // 
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Text = "封面";
            this.metroLabel6.Location = new System.Drawing.Point(580, 420);
            this.metroLabel6.Size = new System.Drawing.Size(50, 23);
            this.Controls.Add(this.metroLabel6);
            // 
            // btnGetCutPic
            // 
            this.btnGetCutPic.Name = "btnGetCutPic";
            this.btnGetCutPic.Text = "截取封面";
            this.btnGetCutPic.Location = new System.Drawing.Point(640, 418);
            this.btnGetCutPic.Size = new System.Drawing.Size(100, 25);
            this.btnGetCutPic.Click += new System.EventHandler(this.btnGetCutPic_Click);
            this.Controls.Add(this.btnGetCutPic);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new System.Drawing.Point(580, 450);
            this.pictureBox1.Size = new System.Drawing.Size(150, 120);
            this.Controls.Add(this.pictureBox1);
            // 
            // viewPicbox
            // 
            this.viewPicbox.Name = "viewPicbox";
            this.viewPicbox.Location = new System.Drawing.Point(740, 450);
            this.viewPicbox.Size = new System.Drawing.Size(150, 120);
            this.viewPicbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.viewPicbox.Visible = false;
            this.Controls.Add(this.viewPicbox);
            // 
            // TemplateSynthesis
            // 
            this.Name = "TemplateSynthesis";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.TemplateSynthesis_Load);
            this.ResumeLayout(false);
        }
    }
}
