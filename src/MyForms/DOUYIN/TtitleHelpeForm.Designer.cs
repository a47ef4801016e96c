using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class TtitleHelpeForm
    {
        private System.ComponentModel.IContainer components = null;
        private FolderBrowserDialog folderBrowserDialog_Sources;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txt_FileExt;
        private MetroFramework.Controls.MetroButton btn_OpenSourcesDir;
        private MetroFramework.Controls.MetroGrid grid_SourceDir;
        private DataGridViewTextBoxColumn index;
        private DataGridViewTextBoxColumn FileName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private TextBox txt_MinLen;
        private MetroFramework.Controls.MetroButton btnFilterTxt;
        private MetroFramework.Controls.MetroButton btn_SaveText;
        private TextBox txtFilterArr;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog_Sources = new FolderBrowserDialog();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txt_FileExt = new MetroFramework.Controls.MetroTextBox();
            this.btn_OpenSourcesDir = new MetroFramework.Controls.MetroButton();
            this.grid_SourceDir = new MetroFramework.Controls.MetroGrid();
            this.index = new DataGridViewTextBoxColumn();
            this.FileName = new DataGridViewTextBoxColumn();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txt_MinLen = new TextBox();
            this.btnFilterTxt = new MetroFramework.Controls.MetroButton();
            this.btn_SaveText = new MetroFramework.Controls.MetroButton();
            this.txtFilterArr = new TextBox();
            this.SuspendLayout();
            // 
            // folderBrowserDialog_Sources
            // 
            // 
            // metroLabel1
            // 
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Text = "文件格式";
            this.metroLabel1.Location = new System.Drawing.Point(10, 10);
            this.metroLabel1.Size = new System.Drawing.Size(70, 23);
            this.Controls.Add(this.metroLabel1);
            // 
            // txt_FileExt
            // 
            this.txt_FileExt.Name = "txt_FileExt";
            this.txt_FileExt.Text = ".mp4|.avi|.mov|.flv";
            this.txt_FileExt.Location = new System.Drawing.Point(85, 10);
            this.txt_FileExt.Size = new System.Drawing.Size(250, 23);
            this.Controls.Add(this.txt_FileExt);
            // 
            // btn_OpenSourcesDir
            // 
            this.btn_OpenSourcesDir.Name = "btn_OpenSourcesDir";
            this.btn_OpenSourcesDir.Text = "打开目录";
            this.btn_OpenSourcesDir.Location = new System.Drawing.Point(345, 8);
            this.btn_OpenSourcesDir.Size = new System.Drawing.Size(100, 27);
            this.btn_OpenSourcesDir.Click += new System.EventHandler(this.btn_OpenSourcesDir_Click);
            this.Controls.Add(this.btn_OpenSourcesDir);
            // 
            // grid_SourceDir
            // 
            this.grid_SourceDir.Name = "grid_SourceDir";
            this.grid_SourceDir.Location = new System.Drawing.Point(10, 45);
            this.grid_SourceDir.Size = new System.Drawing.Size(430, 500);
            this.grid_SourceDir.AllowUserToAddRows = false;
            this.grid_SourceDir.Columns.AddRange(new DataGridViewColumn[] { this.index, this.FileName });
            this.Controls.Add(this.grid_SourceDir);
            // 
            // index
            // 
            this.index.Name = "index";
            this.index.HeaderText = "序号";
            this.index.Width = 60;
            // 
            // FileName
            // 
            this.FileName.Name = "FileName";
            this.FileName.HeaderText = "文件名";
            this.FileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // metroLabel2
            // 
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Text = "最小长度";
            this.metroLabel2.Location = new System.Drawing.Point(460, 10);
            this.metroLabel2.Size = new System.Drawing.Size(70, 23);
            this.Controls.Add(this.metroLabel2);
            // 
            // txt_MinLen
            // 
            this.txt_MinLen.Name = "txt_MinLen";
            this.txt_MinLen.Text = "5";
            this.txt_MinLen.Location = new System.Drawing.Point(535, 10);
            this.txt_MinLen.Size = new System.Drawing.Size(60, 23);
            this.txt_MinLen.KeyPress += new KeyPressEventHandler(this.txt_MinLen_KeyPress);
            this.Controls.Add(this.txt_MinLen);
            // 
            // btnFilterTxt
            // 
            this.btnFilterTxt.Name = "btnFilterTxt";
            this.btnFilterTxt.Text = "过滤标题";
            this.btnFilterTxt.Location = new System.Drawing.Point(605, 8);
            this.btnFilterTxt.Size = new System.Drawing.Size(100, 27);
            this.btnFilterTxt.Click += new System.EventHandler(this.btnFilterTxt_Click);
            this.Controls.Add(this.btnFilterTxt);
            // 
            // btn_SaveText
            // 
            this.btn_SaveText.Name = "btn_SaveText";
            this.btn_SaveText.Text = "保存文本";
            this.btn_SaveText.Location = new System.Drawing.Point(715, 8);
            this.btn_SaveText.Size = new System.Drawing.Size(100, 27);
            this.btn_SaveText.Click += new System.EventHandler(this.btn_SaveText_Click);
            this.Controls.Add(this.btn_SaveText);
            // 
            // txtFilterArr
            // 
            this.txtFilterArr.Name = "txtFilterArr";
            this.txtFilterArr.Text = "";
            this.txtFilterArr.Location = new System.Drawing.Point(460, 45);
            this.txtFilterArr.Size = new System.Drawing.Size(420, 500);
            this.txtFilterArr.Multiline = true;
            this.txtFilterArr.ScrollBars = ScrollBars.Both;
            this.Controls.Add(this.txtFilterArr);
            // 
            // TtitleHelpeForm
            // 
            this.Name = "TtitleHelpeForm";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
