using System.Windows.Forms;

namespace TikTokHelper.MyForms.ClipForm
{
    partial class VideoSeparation
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txt_SourceDir = new MetroFramework.Controls.MetroTextBox();
            this.btn_SelectDir = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txt_OutDir = new MetroFramework.Controls.MetroTextBox();
            this.btn_SelectOutDir = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.txt_Begin = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txt_End = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.txt_SpaceInv = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroCheckBox1 = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.btnStart = new MetroFramework.Controls.MetroTile();
            this.btn_Stop = new MetroFramework.Controls.MetroTile();
            this.txt_Msg = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.proBar = new MetroFramework.Controls.MetroProgressBar();
            this.grid_FileList = new MetroFramework.Controls.MetroGrid();
            this.FileName = new DataGridViewTextBoxColumn();
            this.FileSize = new DataGridViewTextBoxColumn();
            this.Status = new DataGridViewTextBoxColumn();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.listBox_Log = new ListBox();
            this.listBox1 = new ListBox();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(10, 10);
            this.metroPanel1.Size = new System.Drawing.Size(860, 120);
            this.Controls.Add(this.metroPanel1);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Text = "源视频目录";
            this.metroLabel1.Location = new System.Drawing.Point(10, 8);
            this.metroLabel1.Size = new System.Drawing.Size(90, 23);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            // 
            // txt_SourceDir
            // 
            this.txt_SourceDir.Name = "txt_SourceDir";
            this.txt_SourceDir.Text = "";
            this.txt_SourceDir.Location = new System.Drawing.Point(100, 8);
            this.txt_SourceDir.Size = new System.Drawing.Size(400, 23);
            this.txt_SourceDir.ReadOnly = true;
            this.metroPanel1.Controls.Add(this.txt_SourceDir);
            // 
            // btn_SelectDir
            // 
            this.btn_SelectDir.Name = "btn_SelectDir";
            this.btn_SelectDir.Text = "选择";
            this.btn_SelectDir.Location = new System.Drawing.Point(510, 8);
            this.btn_SelectDir.Size = new System.Drawing.Size(80, 23);
            this.btn_SelectDir.Click += new System.EventHandler(this.btn_SelectDir_Click);
            this.metroPanel1.Controls.Add(this.btn_SelectDir);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Text = "输出目录";
            this.metroLabel2.Location = new System.Drawing.Point(10, 40);
            this.metroLabel2.Size = new System.Drawing.Size(90, 23);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            // 
            // txt_OutDir
            // 
            this.txt_OutDir.Name = "txt_OutDir";
            this.txt_OutDir.Text = "";
            this.txt_OutDir.Location = new System.Drawing.Point(100, 40);
            this.txt_OutDir.Size = new System.Drawing.Size(400, 23);
            this.txt_OutDir.ReadOnly = true;
            this.metroPanel1.Controls.Add(this.txt_OutDir);
            // 
            // btn_SelectOutDir
            // 
            this.btn_SelectOutDir.Name = "btn_SelectOutDir";
            this.btn_SelectOutDir.Text = "选择";
            this.btn_SelectOutDir.Location = new System.Drawing.Point(510, 40);
            this.btn_SelectOutDir.Size = new System.Drawing.Size(80, 23);
            this.btn_SelectOutDir.Click += new System.EventHandler(this.btn_SelectOutDir_Click);
            this.metroPanel1.Controls.Add(this.btn_SelectOutDir);
            // 
            // metroLabel3
            // 
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Text = "去掉开头";
            this.metroLabel3.Location = new System.Drawing.Point(10, 75);
            this.metroLabel3.Size = new System.Drawing.Size(70, 23);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            // 
            // txt_Begin
            // 
            this.txt_Begin.Name = "txt_Begin";
            this.txt_Begin.Text = "0";
            this.txt_Begin.Location = new System.Drawing.Point(80, 75);
            this.txt_Begin.Size = new System.Drawing.Size(50, 23);
            this.metroPanel1.Controls.Add(this.txt_Begin);
            // 
            // metroLabel4
            // 
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Text = "秒";
            this.metroLabel4.Location = new System.Drawing.Point(132, 75);
            this.metroLabel4.Size = new System.Drawing.Size(25, 23);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Text = "去掉结尾";
            this.metroLabel5.Location = new System.Drawing.Point(170, 75);
            this.metroLabel5.Size = new System.Drawing.Size(70, 23);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            // 
            // txt_End
            // 
            this.txt_End.Name = "txt_End";
            this.txt_End.Text = "0";
            this.txt_End.Location = new System.Drawing.Point(240, 75);
            this.txt_End.Size = new System.Drawing.Size(50, 23);
            this.metroPanel1.Controls.Add(this.txt_End);
            // 
            // metroLabel6
            // 
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Text = "秒";
            this.metroLabel6.Location = new System.Drawing.Point(292, 75);
            this.metroLabel6.Size = new System.Drawing.Size(25, 23);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            // 
            // metroLabel7
            // 
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Text = "每条";
            this.metroLabel7.Location = new System.Drawing.Point(330, 75);
            this.metroLabel7.Size = new System.Drawing.Size(45, 23);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            // 
            // txt_SpaceInv
            // 
            this.txt_SpaceInv.Name = "txt_SpaceInv";
            this.txt_SpaceInv.Text = "5";
            this.txt_SpaceInv.Location = new System.Drawing.Point(375, 75);
            this.txt_SpaceInv.Size = new System.Drawing.Size(50, 23);
            this.metroPanel1.Controls.Add(this.txt_SpaceInv);
            // 
            // metroLabel8
            // 
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Text = "秒";
            this.metroLabel8.Location = new System.Drawing.Point(427, 75);
            this.metroLabel8.Size = new System.Drawing.Size(25, 23);
            this.metroPanel1.Controls.Add(this.metroLabel8);
            // 
            // metroCheckBox1
            // 
            this.metroCheckBox1.Name = "metroCheckBox1";
            this.metroCheckBox1.Text = "去除音频";
            this.metroCheckBox1.Location = new System.Drawing.Point(470, 75);
            this.metroCheckBox1.Size = new System.Drawing.Size(90, 23);
            this.metroPanel1.Controls.Add(this.metroCheckBox1);
            // 
            // metroLabel9
            // 
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Text = "切割视频条带";
            this.metroLabel9.Location = new System.Drawing.Point(600, 75);
            this.metroLabel9.Size = new System.Drawing.Size(120, 23);
            this.metroPanel1.Controls.Add(this.metroLabel9);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Location = new System.Drawing.Point(10, 135);
            this.metroPanel2.Size = new System.Drawing.Size(860, 45);
            this.Controls.Add(this.metroPanel2);
            // 
            // btnStart
            // 
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "开始";
            this.btnStart.Location = new System.Drawing.Point(10, 5);
            this.btnStart.Size = new System.Drawing.Size(100, 35);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.metroPanel2.Controls.Add(this.btnStart);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Text = "停止";
            this.btn_Stop.Location = new System.Drawing.Point(120, 5);
            this.btn_Stop.Size = new System.Drawing.Size(100, 35);
            this.btn_Stop.Enabled = false;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            this.metroPanel2.Controls.Add(this.btn_Stop);
            // 
            // txt_Msg
            // 
            this.txt_Msg.Name = "txt_Msg";
            this.txt_Msg.Text = "";
            this.txt_Msg.Location = new System.Drawing.Point(240, 12);
            this.txt_Msg.Size = new System.Drawing.Size(300, 23);
            this.metroPanel2.Controls.Add(this.txt_Msg);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Location = new System.Drawing.Point(10, 185);
            this.metroPanel3.Size = new System.Drawing.Size(860, 30);
            this.Controls.Add(this.metroPanel3);
            // 
            // proBar
            // 
            this.proBar.Name = "proBar";
            this.proBar.Location = new System.Drawing.Point(0, 5);
            this.proBar.Size = new System.Drawing.Size(860, 20);
            this.metroPanel3.Controls.Add(this.proBar);
            // 
            // grid_FileList
            // 
            this.grid_FileList.Name = "grid_FileList";
            this.grid_FileList.Location = new System.Drawing.Point(10, 220);
            this.grid_FileList.Size = new System.Drawing.Size(560, 330);
            this.grid_FileList.AllowUserToAddRows = false;
            this.grid_FileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.FileName, this.FileSize, this.Status });
            this.Controls.Add(this.grid_FileList);
            // 
            // FileName
            // 
            this.FileName.Name = "FileName";
            this.FileName.HeaderText = "文件名";
            // 
            // FileSize
            // 
            this.FileSize.Name = "FileSize";
            this.FileSize.HeaderText = "大小";
            // 
            // Status
            // 
            this.Status.Name = "Status";
            this.Status.HeaderText = "状态";
            // 
            // metroPanel4
            // 
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Location = new System.Drawing.Point(580, 220);
            this.metroPanel4.Size = new System.Drawing.Size(290, 330);
            this.Controls.Add(this.metroPanel4);
            // 
            // metroLabel10
            // 
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Text = "日志";
            this.metroLabel10.Location = new System.Drawing.Point(0, 0);
            this.metroLabel10.Size = new System.Drawing.Size(100, 23);
            this.metroPanel4.Controls.Add(this.metroLabel10);
            // 
            // listBox_Log
            // 
            this.listBox_Log.Name = "listBox_Log";
            this.listBox_Log.Location = new System.Drawing.Point(0, 25);
            this.listBox_Log.Size = new System.Drawing.Size(290, 300);
            this.metroPanel4.Controls.Add(this.listBox_Log);
            // 
            // listBox1
            // 
            this.listBox1.Name = "listBox1";
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Size = new System.Drawing.Size(0, 0);
            this.listBox1.Visible = false;
            this.metroPanel4.Controls.Add(this.listBox1);
            // 
            // VideoSeparation
            // 
            this.Name = "VideoSeparation";
            this.Size = new System.Drawing.Size(900, 600);
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.Load += new System.EventHandler(this.VideoSeparation_Load);
            this.ResumeLayout(false);
        }
    }
}
