/*
 * Converts or reshapes every clip in an input folder in one of four modes: MOV to MP4,
 * compression, 9:16 portrait or 16:9 landscape. Start checks the mode and folders, replaces any
 * running queue, records the mode in changeType and reloads files with the filter that mode needs,
 * then feeds clips to ChangeVideo while the queue has room. Each job calls the matching
 * FFmpegHelper method, which writes a GUID-prefixed file to the output folder, and reports through
 * ShowInfo. radio_CheckedChanged keeps the four mode buttons exclusive, and the shared isStop flag
 * with StopWork lets any step end the batch.
 */
using Ak.Common.Helper;
using Ak.Common.Threads;
using MaterialSkin.Controls;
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
    /// 视频格式转换
    /// </summary>
    public class Tool_FormatConversion : BaseControls
    {
        //批处理队列
        private QueueManager taskManager;

        //用作停止工作标记
        private bool isStop = false;

        //本次已结束的任务数
        private int finishedCount;

        //存储源视频地址
        private Dictionary<string, long> files = new Dictionary<string, long>();

        //视频转换类型
        private VideoChangeType changeType;

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel labFolder;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private FolderSelect folderSelect_Source;
        private FolderSelect folderSelect_OutPut;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private MaterialSkin.Controls.MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// These four mode buttons carry Tag values that radio_CheckedChanged switches on, and none
        /// of them starts checked.
        /// </summary>
        private MaterialSkin.Controls.MaterialRadioButton radioMovToMp4;
        private MaterialSkin.Controls.MaterialRadioButton materialRadioButton1;
        private MaterialSkin.Controls.MaterialRadioButton materialRadioButton2;
        private MaterialSkin.Controls.MaterialRadioButton materialRadioButton3;

        public Tool_FormatConversion()
        {
            InitializeComponent();
        }

        //文件路径控件path修改
        private void InputPathChange()
        {
            this.files.Clear();
            // The list built on a folder change uses the MOV filter; btnStart_Click rescans with
            // the filter of the chosen mode, so this list is replaced on start.
            this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mov|*.MOV", this.files);
        }

        //工具加载
        private void Tool_FormatConversion_Load(object sender, EventArgs e)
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
            // None of the four modes is checked by default, so a first start with no choice stops
            // here.
            if (this.radioMovToMp4.Checked == false
                && this.materialRadioButton1.Checked == false
                && this.materialRadioButton2.Checked == false
                && this.materialRadioButton3.Checked == false)
            {
                this.ShowInfo("请先选择要处理的方式", false, true);
                return;
            }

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
            // the feed loop.
            this.taskManager = new QueueManager(this.numWorkCount.Value);
            this.taskManager.Start();

            this.isStop = false;
            this.finishedCount = 0;

            // Only the first checked mode in this order is used. The MOV mode scans "*.mov|*.MOV"
            // and the other modes scan "*.mp4", and changeType is set here before any job reads
            // it.
            if (this.radioMovToMp4.Checked == true)
            {
                this.changeType = VideoChangeType.movToMp4;
                this.files.Clear();
                this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mov|*.MOV", this.files);
            }
            else if (this.materialRadioButton1.Checked == true)
            {
                this.changeType = VideoChangeType.Compress;
                this.files.Clear();
                this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mp4", this.files);
            }
            else if (this.materialRadioButton2.Checked == true)
            {
                this.changeType = VideoChangeType.ChangeScalePortrait;
                this.files.Clear();
                this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mp4", this.files);
            }
            else if (this.materialRadioButton3.Checked == true)
            {
                this.changeType = VideoChangeType.ChangeScaleLandscape;
                this.files.Clear();
                this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mp4", this.files);
            }

            // The count comes from the scan the chosen mode just did.
            if (this.files.Count == 0)
            {
                this.ShowInfo("当前目录下没有mov视频文件！", false, true);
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

                bool workStatus;

                // changeType is read when the job runs. The two ratio modes share ChangeScale and
                // pass the ratio as text, "9:16" or "16:9".
                if (this.changeType == VideoChangeType.movToMp4)
                {
                    workPath = this.MovToMP4(workPath, out workStatus);
                }
                else if (this.changeType == VideoChangeType.Compress)
                {
                    workPath = this.CompressSize(workPath, out workStatus);
                }
                else if (this.changeType == VideoChangeType.ChangeScalePortrait)
                {
                    workPath = this.ChangeScale(workPath, "9:16", out workStatus);
                }
                else if (this.changeType == VideoChangeType.ChangeScaleLandscape)
                {
                    workPath = this.ChangeScale(workPath, "16:9", out workStatus);
                }

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                // An empty path from the chosen helper wrapper is reported as a failure for this
                // clip.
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

                    // Completion is tied to the number of jobs that have ended: with 4 clips, the
                    // fourth callback, whichever job it belongs to, shows the done message and
                    // calls StopWork.
                    if (++this.finishedCount == countWrap.Value)
                    {
                        this.ShowInfo("处理已经完成了！", false, true);
                        this.StopWork();
                    }
                });
            });
        }

        //视频格式转换
        private string MovToMP4(string workPath, out bool workStatus)
        {
            // The out parameter is assigned first because it must be set on every return path,
            // including the early return on stop.
            workStatus = false;
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            // The input is the same-named file in the source folder, and the output is the output
            // folder plus a GUID ("N" format) placed before that file name, given the .mp4 extension.
            string realSourcePath = this.folderSelect_Source.SelectePath + @"\" + fileName;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + System.IO.Path.ChangeExtension(fileName, ".mp4");

            workStatus = FFmpegHelper.MovToMp4(realSourcePath, workPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }


            // Gives "" when the output file is missing or the helper returned false, and the new
            // path otherwise.
            return workPath.ToFileInfo().Exists == false || workStatus == false ? "" : workPath;
        }

        //调整分辨率大小
        private string ChangeScale(string workPath, string scale, out bool workStatus)
        {
            // Same structure as MovToMP4; scale is the ratio text chosen in ChangeVideo and is
            // passed straight to FFmpegHelper.ChangeScale.
            workStatus = false;

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = this.folderSelect_Source.SelectePath + @"\" + fileName;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            workStatus = FFmpegHelper.ChangeScale(realSourcePath, workPath, scale);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            // Gives "" when the output file is missing or the helper returned false, and the new
            // path otherwise.
            return workPath.ToFileInfo().Exists == false || workStatus == false ? "" : workPath;
        }

        //视频压缩
        private string CompressSize(string workPath, out bool workStatus)
        {
            // Same structure as MovToMP4, using FFmpegHelper.CompressVideo with no extra settings.
            workStatus = false;

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = this.folderSelect_Source.SelectePath + @"\" + fileName;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            workStatus = FFmpegHelper.CompressVideo(realSourcePath, workPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            return workPath.ToFileInfo().Exists == false || workStatus == false ? "" : workPath;
        }

        //停止工作
        private void StopWork()
        {
            // The flag is set first so that queued jobs and the feed loop see the stop while the
            // queue is being torn down.
            this.isStop = true;

            // Once the field is null, later calls to taskManager?.AddTask queue nothing until
            // btnStart_Click creates a new queue. The stop button and a worker may stop at once:
            // one of them tears the queue down.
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

        //处理完成
        private void VideoWrokSuccessful(string sourcePath, string workPath)
        {
            // A stop flagged after the helper ran suppresses the success message.
            if (this.isStop == true)
            {
                this.StopWork();
                return;
            }

            this.ShowInfo(sourcePath.ToFileInfo().Name + " ->处理完成!", false, true);
        }

        //停止工作按钮
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.StopWork();
        }

        /// <summary>
        /// Unchecks the other three mode buttons based on the sender's Tag. Each programmatic
        /// uncheck raises this handler again, but the Checked == false guard returns at once, so
        /// the updates stop after one level; senders without a Tag are ignored.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            var radio = sender as MaterialRadioButton;
            if (radio.Tag == null || radio.Checked == false)
            {
                return;
            }

            switch (radio.Tag.ToString())
            {
                case "movToMp4":
                    this.materialRadioButton1.Checked = false;
                    this.materialRadioButton2.Checked = false;
                    this.materialRadioButton3.Checked = false;
                    return;
                case "Compress":
                    this.radioMovToMp4.Checked = false;
                    this.materialRadioButton2.Checked = false;
                    this.materialRadioButton3.Checked = false;
                    return;
                case "ChangeScalePortrait":
                    this.radioMovToMp4.Checked = false;
                    this.materialRadioButton1.Checked = false;
                    this.materialRadioButton3.Checked = false;
                    return;
                case "ChangeScaleLandscape":
                    this.radioMovToMp4.Checked = false;
                    this.materialRadioButton1.Checked = false;
                    this.materialRadioButton2.Checked = false;
                    return;
            }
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
        /// Six-row layout. The four mode radios sit in panel2 at 130 px steps, each with a Tag and
        /// all sharing radio_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.labFolder = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Source = new FolderSelect();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_OutPut = new FolderSelect();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioMovToMp4 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialRadioButton1 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialRadioButton2 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialRadioButton3 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.logoBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_Source, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_OutPut, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.logoBox1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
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

            this.materialLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "处理方式";

            this.panel2.Controls.Add(this.radioMovToMp4);
            this.panel2.Controls.Add(this.materialRadioButton1);
            this.panel2.Controls.Add(this.materialRadioButton2);
            this.panel2.Controls.Add(this.materialRadioButton3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";

            this.radioMovToMp4.AutoSize = true;
            this.radioMovToMp4.Location = new System.Drawing.Point(0, 0);
            this.radioMovToMp4.Name = "radioMovToMp4";
            this.radioMovToMp4.Tag = "movToMp4";
            this.radioMovToMp4.Text = "MOV转MP4";
            this.radioMovToMp4.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);

            this.materialRadioButton1.AutoSize = true;
            this.materialRadioButton1.Location = new System.Drawing.Point(130, 0);
            this.materialRadioButton1.Name = "materialRadioButton1";
            this.materialRadioButton1.Tag = "Compress";
            this.materialRadioButton1.Text = "视频压缩";
            this.materialRadioButton1.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);

            this.materialRadioButton2.AutoSize = true;
            this.materialRadioButton2.Location = new System.Drawing.Point(260, 0);
            this.materialRadioButton2.Name = "materialRadioButton2";
            this.materialRadioButton2.Tag = "ChangeScalePortrait";
            this.materialRadioButton2.Text = "竖屏9:16";
            this.materialRadioButton2.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);

            this.materialRadioButton3.AutoSize = true;
            this.materialRadioButton3.Location = new System.Drawing.Point(390, 0);
            this.materialRadioButton3.Name = "materialRadioButton3";
            this.materialRadioButton3.Tag = "ChangeScaleLandscape";
            this.materialRadioButton3.Text = "横屏16:9";
            this.materialRadioButton3.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);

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
            this.Name = "Tool_FormatConversion";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.Tool_FormatConversion_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
