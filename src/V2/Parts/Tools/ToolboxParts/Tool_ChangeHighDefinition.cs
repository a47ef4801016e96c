/*
 * Improves every MP4 in an input folder with three FFmpeg passes in turn, To500FPS, Sharpen and
 * ZoomFrom1080PTo4K, each writing a new GUID-prefixed file into the output folder. On load, the
 * remembered folders are restored and files follows the input folder. Start checks the folders,
 * replaces any running queue and feeds clips to ChangeVideo while the queue has room. Each queued
 * job chains the passes and reports through ShowInfo, while the shared isStop flag and StopWork
 * let any step end the batch.
 */
using Ak.Common.Helper;
using Ak.Common.Threads;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.NotificationPanel;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    /// <summary>
    /// 改善画质
    /// </summary>
    public class Tool_ChangeHighDefinition : BaseControls
    {
        //批处理队列
        private QueueManager taskManager;

        //用作停止工作标记
        private bool isStop = false;

        //本次已结束的任务数
        private int finishedCount;

        //存储源视频地址
        private Dictionary<string, long> files = new Dictionary<string, long>();

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel labFolder;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private FolderSelect folderSelect_Source;
        private FolderSelect folderSelect_OutPut;
        private MaterialSkin.Controls.MaterialProgressBar progressBar1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private MaterialSkin.Controls.MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;

        public Tool_ChangeHighDefinition()
        {
            InitializeComponent();
        }
        
        //文件路径控件path修改
        private void InputPathChange()
        {
            // Rescans from scratch, so files maps each MP4 path to the long value passed to
            // ChangeVideo as fileSize.
            this.files.Clear();
            this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mp4", this.files);
        }

        //工具加载
        private void Tool_ChangeHighDefinition_Load(object sender, EventArgs e)
        {
            // Every change of the input folder rebuilds files through InputPathChange.
            this.folderSelect_Source._SelectPathChange = delegate
            {
                this.InputPathChange();
                this.Comm.SetFirstEmpty(this.folderSelect_OutPut.SelectePath, this.folderSelect_Source.SelectePath);
            };

            this.folderSelect_Source.SetPath(this.Comm.user_in_video_folder);
            this.folderSelect_OutPut.SetPath(this.Comm.user_out_video_folder);
        }

        //开始工作按钮
        private async void btnStart_Click(object sender, EventArgs e)
        {
            // The folder checks come first, so a missing folder is reported before any running
            // queue is touched.
            if (string.IsNullOrEmpty(this.folderSelect_Source.SelectePath))
            {
                this.ShowInfo("请先选择“输入目录”", false, true);
                return;
            }

            if (string.IsNullOrEmpty(this.folderSelect_OutPut.SelectePath))
            {
                this.ShowInfo("请先选择“输出目录”", false, true);
                return;
            }

            // StopWork sets isStop to true, so isStop is cleared only after the new queue has
            // started.
            this.StopWork();

            this.Comm.SetFirstEmpty(this.folderSelect_OutPut.SelectePath, this.folderSelect_Source.SelectePath);

            // The queue is sized by numWorkCount.Value, which also caps how many tasks may wait in
            // the loop below.
            this.taskManager = new QueueManager(this.numWorkCount.Value);
            this.taskManager.Start();

            this.isStop = false;
            this.finishedCount = 0;

            if (this.files.Count == 0)
            {
                this.ShowInfo("当前目录下没有mp4视频文件！", false, true);
                return;
            }
            else
            {
                this.ShowInfo("正在处理中!", false, true);
            }

            int index = -1;

            // Clips are fed in dictionary order; index counts the clips fed so far, so the first
            // clip gets 0.
            foreach (var item in this.files)
            {
                if (this.isStop == true)
                {
                    break;
                }

                index++;

                //作为小延迟，优化掉线不能点击“停止”调用的问题
                Thread.Sleep(10);


                // Polls every 300 ms, awaiting so the UI thread stays free (the stop button still
                // works), until fewer tasks wait than numWorkCount.Value or a stop is flagged.
                while (true)
                {
                    if (this.isStop == true || this.taskManager.WaitingCount < this.numWorkCount.Value)
                    {
                        break;
                    }
                    
                    await Task.Delay(300);
                }

                if (this.isStop == true)
                {
                    break;
                }

                this.ChangeVideo(item.Key, item.Value, index);
            }
        }

        //停止工作按钮
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.StopWork();
        }

        //停止工作
        private void StopWork()
        {
            this.isStop = true;

            // The stop button and a worker may stop at once: one of them tears the queue down.
            lock (this)
            {
                if (this.taskManager != null)
                {
                    this.taskManager.ClearTask();
                    this.taskManager.CancelTask();
                    this.taskManager.TaskStatus = QueueTaskStatus.stop;
                    this.taskManager = null;
                }
            }

            this.ShowInfo("处理已经停止完成!", false, true);
        }

        //视频处理
        private void ChangeVideo(string sourcePath, long fileSize, int index)
        {
            if (this.isStop == true)
            {
                this.StopWork();
                return;
            }

            string workPath = sourcePath;

            // The index and the total count are fixed when the job is queued; the completion
            // callback below compares the count with the jobs ended so far.
            ValueWrappers.Int indexWrap = new ValueWrappers.Int(index);
            ValueWrappers.Int countWrap = new ValueWrappers.Int(this.files.Count());

            // The first delegate does the work; the second updates progress on the UI thread
            // through Invoke.
            var notice = new WindowLogstFacade { Name = sourcePath.ToFileInfo().Name };
            taskManager?.AddTask(() =>
            {
                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                this.ShowInfo($"{indexWrap.Value + 1}队:[{sourcePath.ToFileInfo().Name}] 开始处理...", false, true);
                this.Invoke(notice.VideoCutStart);

                // Each pass returns its output path, or "" on failure or stop, and isStop is
                // checked again between passes so a stop takes effect between FFmpeg runs.
                workPath = this.To60Fps(workPath);

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                workPath = this.VideoSharpening(workPath);

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                workPath = this.VideoTo4K(workPath);

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                // An empty path from the last pass is reported as a failure for this clip.
                if (workPath.IsNullOrEmpty() == true)
                {
                    this.ShowInfo(sourcePath.ToFileInfo().Name + "->处理失败!", false, true);
                    return;
                }

                if (workPath.ToFileInfo().Exists == true)
                {
                    this.VideoWrokSuccessful(sourcePath, workPath);
                }
            }, e2 =>
            {
                this.Invoke(() =>
                {
                    notice.VideoCutEnd();
                    // The bar wraps instead of filling: with Maximum 100, a Value of 99 goes back
                    // to 0.
                    if (this.progressBar1.Value + 1 == this.progressBar1.Maximum)
                    {
                        this.progressBar1.Value = 0;
                    }
                    else
                    {
                        this.progressBar1.Value++;
                    }

                    // Completion is tied to the number of jobs that have ended: with 3 clips, the
                    // third callback, whichever job it belongs to, shows the done message and
                    // calls StopWork.
                    if (++this.finishedCount == countWrap.Value)
                    {
                        this.ShowInfo("处理已经完成了！", false, true);
                        this.StopWork();
                    }
                });
            });
        }

        //通过覆盖帧，达到补帧作用
        private string To60Fps(string workPath)
        {
            // The output path is the output folder plus a GUID ("N" format) placed before the file
            // name, and the input is the same-named file in the source folder. The new path is
            // returned only when that file exists and the helper returned an empty status string;
            // any status text, or a missing file, gives "".
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = this.folderSelect_Source.SelectePath + @"\" + fileName;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            string workStatus;

            workStatus = FFmpegHelper.To500FPS(realSourcePath, workPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            return workPath.ToFileInfo().Exists == false || workStatus.IsNotNullOrEmpty() ? "" : workPath;
        }

        //锐性
        private string VideoSharpening(string workPath)
        {
            // Same naming and result rule as To60Fps, using FFmpegHelper.Sharpen on the previous
            // pass's output.
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = workPath;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            string workStatus;

            workStatus = FFmpegHelper.Sharpen(realSourcePath, workPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }


            return workPath.ToFileInfo().Exists == false || workStatus.IsNotNullOrEmpty() ? "" : workPath;
        }

        //改变视频定义为4k
        private string VideoTo4K(string workPath)
        {
            // Same naming and result rule as To60Fps, using FFmpegHelper.ZoomFrom1080PTo4K;
            // ChangeVideo checks this result last.
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = workPath;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            string workStatus;

            workStatus = FFmpegHelper.ZoomFrom1080PTo4K(realSourcePath, workPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            return workPath.ToFileInfo().Exists == false || workStatus.IsNotNullOrEmpty() ? "" : workPath;
        }

        //处理完成
        private void VideoWrokSuccessful(string sourcePath, string workPath)
        {
            // A stop flagged after the last pass suppresses the success message.
            if (this.isStop == true)
            {
                this.StopWork();
                return;
            }

            this.ShowInfo(sourcePath.ToFileInfo().Name + " ->处理完成!", false, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five-row layout: logo, two folder rows, a 40 px progress row, and the buttons in the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.labFolder = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Source = new FolderSelect();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_OutPut = new FolderSelect();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.logoBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_Source, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_OutPut, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.logoBox1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoBox1.Name = "logoBox1";

            this.labFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFolder.AutoSize = true;
            this.labFolder.Name = "labFolder";
            this.labFolder.Text = "输入目录";

            this.folderSelect_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_Source.Name = "folderSelect_Source";

            this.materialLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "输出目录";

            this.folderSelect_OutPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_OutPut.Name = "folderSelect_OutPut";

            this.materialLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "处理进度";

            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";

            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";

            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(10, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "开始处理";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

            this.btnStop.AutoSize = true;
            this.btnStop.Location = new System.Drawing.Point(130, 10);
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "停止处理";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Tool_ChangeHighDefinition";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.Tool_ChangeHighDefinition_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
