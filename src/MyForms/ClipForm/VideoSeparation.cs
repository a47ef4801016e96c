/*
 * Cuts strips from every .mp4 found under a chosen source folder. Picking folders fills the file
 * grid and runs CheckDir, which enables Start only when both source and output paths are set.
 * Start locks the folder buttons, hides the grid and hands the work to a BackgroundWorker. Stop
 * asks that worker to cancel and restores the UI at once, without waiting for it to finish.
 * isRunCut marks a running job, and log lines go through WriteLog, which moves them to the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.ClipForm
{
    public partial class VideoSeparation : MetroControlBase
    {
        /// <summary>
        /// One worker serves every run, so starting it while a previous run is still busy throws
        /// InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };
        
        /// <summary>
        /// Static, so the flag is shared by every VideoSeparation instance; true from Start until
        /// ReSetWrorkSpace.
        /// </summary>
        private static bool isRunCut;

        private IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroTile btnStart;
        private MetroFramework.Controls.MetroTextBox txt_End;
        private MetroFramework.Controls.MetroTextBox txt_Begin;
        private MetroFramework.Controls.MetroTextBox txt_SpaceInv;
        private MetroFramework.Controls.MetroButton btn_SelectOutDir;
        private MetroFramework.Controls.MetroButton btn_SelectDir;
        private MetroFramework.Controls.MetroTextBox txt_OutDir;
        private MetroFramework.Controls.MetroTextBox txt_SourceDir;
        private MetroFramework.Controls.MetroCheckBox metroCheckBox1;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private ListBox listBox1;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroGrid grid_FileList;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroProgressBar proBar;
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn FileSize;
        private DataGridViewTextBoxColumn Status;
        private MetroFramework.Controls.MetroLabel txt_Msg;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private ListBox listBox_Log;
        private MetroFramework.Controls.MetroTile btn_Stop;

        public VideoSeparation()
        {
            this.InitializeComponent();
        }

        private void VideoSeparation_Load(object sender, EventArgs e)
        {
            isRunCut = false;
            // Start stays disabled until CheckDir finds both paths set.
            this.btnStart.Enabled = false;
        }

        private bool CheckDir()
        {
            bool result;
            // Source is checked before output, so only one message shows; for example, right after
            // picking a source folder with no output folder yet, the output prompt appears.
            if (this.txt_SourceDir.Text.Length == 0)
            {
                this.btnStart.Enabled = false;
                MessageBox.Show(this, "请选择源视频目录", "系统提示", MessageBoxButtons.OK);
                result = false;
            }
            else
            {
                if (this.txt_OutDir.Text.Length == 0)
                {
                    this.btnStart.Enabled = false;
                    MessageBox.Show(this, "请选择输出目录", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = false;
                }
                else
                {
                    this.btnStart.Enabled = true;
                    result = true;
                }
            }
            return result;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // An empty grid means no folder was picked or no .mp4 was found in it.
            if (this.grid_FileList.Rows.Count == 0)
            {
                MessageBox.Show(this, "请选择源视频目录");
            }
            else
            {
                this.WorkClipMedia();
            }
        }
		//切割视频条带
		private void WorkClipMedia()
        {

            try
            {
                // When called off the UI thread, the method re-runs itself on the progress bar's
                // thread through Invoke.
                if (this.proBar.InvokeRequired)
                {
                    this.proBar.Invoke(new Action(this.WorkClipMedia));
                }
                else
                {

                    this.listBox_Log.Items.Clear();

                    // Progress is reset to 0 of 100 before each run.
                    this.proBar.Minimum = 0;
                    this.proBar.Maximum = 100;
                    this.proBar.Value = 0;

                    this.btn_SelectDir.Enabled = false;
                    this.btn_SelectOutDir.Enabled = false;
                    this.btnStart.Enabled = false;
                    this.btn_Stop.Enabled = true;
                    this.listBox_Log.Items.Clear();
                    this.grid_FileList.Visible = false;
                    isRunCut = true;

                    // Any exception from starting the worker, such as a busy worker, goes to the
                    // catch below, which re-enables the buttons and shows the message.
                    worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                if (this.proBar.InvokeRequired)
                {
                    this.proBar.Invoke(new Action(this.WorkClipMedia));
                }
                else
                {
                    this.btn_SelectDir.Enabled = true;
                    this.btn_SelectOutDir.Enabled = true;
                    this.btnStart.Enabled = true;
                    this.btn_Stop.Enabled = false;
                    this.grid_FileList.Visible = true;
                    isRunCut = false;
                }
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Returns the UI to its idle state: buttons unlocked, grid visible, progress 0 and
        /// isRunCut false.
        /// </summary>
        private void ReSetWrorkSpace()
        {
            this.btnStart.Enabled = true;
            this.btn_SelectDir.Enabled = true;
            this.btn_SelectOutDir.Enabled = true;
            this.btn_Stop.Enabled = false;
            this.grid_FileList.Visible = true;
            isRunCut = false;
            this.proBar.Minimum = 0;
            this.proBar.Maximum = 100;
            this.proBar.Value = 0;
            this.WriteLog("任务结束！");
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending, and it throws InvalidOperationException
            // if the worker does not support cancellation. The UI is reset right away while the
            // worker may still be running.
            this.worker.CancelAsync();
            this.ReSetWrorkSpace();
        }

        private void WriteLog(string log)
        {
            // Invoke blocks the calling thread until the UI thread has inserted the line.
            if (this.listBox_Log.InvokeRequired)
            {
                this.listBox_Log.Invoke(new Action<string>(this.WriteLog), new object[]
                {
                    log
                });
            }
            else
            {
                // Each entry is inserted at the top with a time stamp, so the newest line is
                // always first.
                this.listBox_Log.Items.Insert(0, DateTime.Now.ToStandardTimeString() + "：" + log);
            }
        }

        private void btn_SelectDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "选起要处理的视频文件夹";
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txt_SourceDir.Text = folderBrowserDialog.SelectedPath;
                this.GetMediaFiles(this.txt_SourceDir.Text);
            }
        }

        private void GetMediaFiles(string folder)
        {
            this.grid_FileList.Rows.Clear();
            // Subfolders are searched too, and each row shows only the file name, so same-named
            // files from different folders look identical. On .NET Framework the three-letter
            // pattern also matches longer extensions that begin with .mp4.
            string[] files = Directory.GetFiles(folder, "*.mp4", SearchOption.AllDirectories);
            if (files.Length > 0)
            {
                foreach(string str in files)
                {
                    FileInfo fileInfo = new FileInfo(str);
                    // Size uses integer division; for example, 1500 bytes shows as 1 KB and
                    // anything under 1024 bytes as 0 KB.
                    grid_FileList.Rows.Add(fileInfo.Name, fileInfo.Length / 1024 + " KB", "");
                }
           }
            // CheckDir runs even when no files were found, so Start can be enabled over an empty
            // grid, and btnStart_Click then rejects it.
            this.CheckDir();
        }

        private void btn_SelectOutDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "选起视频输出目录";
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txt_OutDir.Text = folderBrowserDialog.SelectedPath;
                this.CheckDir();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
