/*
 * Mixes a background track into every MP4 in an input folder and writes the results to an output
 * folder, running one queued job per clip on a QueueManager. On load, the remembered folders are
 * restored and BgmList is built from the music selection, while the input-folder callback keeps
 * files current. Start checks the folders, replaces any running queue, then hands clips to
 * ChangeVideo, either all at once ordered by their stored value or one by one while the queue has
 * room. Each job runs ChangeBgmVol and then ChangeSourceVol and reports through ShowInfo, while
 * the shared isStop flag and StopWork let any step end the batch.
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
using System.Data;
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
using System.IO;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    /// <summary>
    /// 自动加背景音乐
    /// </summary>
    public class Tool_BgMusic : BaseControls
    {
        //批处理队列
        private QueueManager taskManager;

        //用作停止工作标记
        private bool isStop = false;

        //本次已结束的任务数
        private int finishedCount;

        //存储源视频地址
        private Dictionary<string, long> files = new Dictionary<string, long>();

        //存储背景音乐
        private List<String> BgmList;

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
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private FolderSelect folderSelect_bgm;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        /// <summary>
        /// Its Value is passed as text to FFmpegHelper.ChangeSourceVol, and the designer starts it
        /// at 100.
        /// </summary>
        private MaterialSkin.Controls.MaterialSlider sourceVol;
        /// <summary>
        /// Its Value is passed as text to FFmpegHelper.ChangeBgmVol, and the designer starts it at
        /// 50.
        /// </summary>
        private MaterialSkin.Controls.MaterialSlider bgmVol;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Checked by default, so a fresh start takes the descending-order branch of
        /// btnStart_Click.
        /// </summary>
        private MaterialSkin.Controls.MaterialRadioButton radBgmDesc;
        private MaterialSkin.Controls.MaterialRadioButton RadBgmAsc;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton radMuisc;
        private MaterialSkin.Controls.MaterialRadioButton radVideo;

        public Tool_BgMusic()
        {
            InitializeComponent();
        }

        //背景音乐路径修改
        private void BgmPathChange()
        {
            // BgmList stays null while the new list is built and is replaced only when the scan
            // finishes.
            this.BgmList = null;

            List<string> bgmList = new List<string>();

            // The selection may hold several entries separated by '|'. An entry whose lower-cased
            // text contains ".mp3" is taken as one track, an entry that is an existing directory
            // adds its top-level *.mp3 files, and any other entry is dropped. For example,
            // "D:\a.mp3|D:\music" yields a.mp3 plus every .mp3 directly inside D:\music.
            if (string.IsNullOrEmpty(this.folderSelect_bgm.SelectePath) == false)
            {
                foreach (string path in this.folderSelect_bgm.SelectePath.Split('|'))
                {
                    if (path.ToLower().Contains(".mp3"))
                    {
                        bgmList.Add(path);
                    }
                    else if (Directory.Exists(path))
                    {
                        bgmList.AddRange(Directory.GetFiles(path, "*.mp3"));
                    }
                }
            }

            // With nothing selected this is an empty list, so the Contains checks in
            // btnStart_Click and ChangeVideo reject every track.
            this.BgmList = bgmList;
        }

        //文件路径控件path修改
        private void InputPathChange()
        {
            // Rescans from scratch, so files maps each MP4 path to the long value that
            // btnStart_Click sorts by and ChangeVideo receives as fileSize.
            this.files.Clear();
            this.GetFolderFiles(folderSelect_Source.SelectePath, "*.mp4", this.files);
        }

        /// <summary>
        /// 获取背景音乐列表
        /// </summary>
        private string GetMusicFile(bool workMode = true)
        {
            // Nothing chosen gives "", which no BgmList holds. With a single entry, an .mp3 path is
            // returned unchanged; any other entry is treated as a folder, and the name from
            // Tools.GetMusicFile is appended to it.
            if (string.IsNullOrEmpty(folderSelect_bgm.SelectePath))
            {
                return "";
            }
            if (folderSelect_bgm.SelectePath.Contains("|") == false)
            {
                if (folderSelect_bgm.SelectePath.ToFileInfo().Extension.ToLower().Contains(".mp3"))
                {
                    return folderSelect_bgm.SelectePath;

                }
                else
                {
                    return Path.Combine(folderSelect_bgm.SelectePath, Tools.GetMusicFile(folderSelect_bgm.SelectePath));
                }
            }

            // With several entries, one is picked through CommonTools.random and then resolved the
            // same way as a single entry, so successive calls can return different tracks.
            string[] strList = folderSelect_bgm.SelectePath.Split('|');
            int max = strList.Length - 1;
            string newBgm = strList[CommonTools.random.Next(0, max)];
            if (newBgm.ToLower().Contains(".mp3"))
            {
                return newBgm;
            }
            else
            {
                return Path.Combine(newBgm, Tools.GetMusicFile(newBgm));
            }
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


            // The music list is built explicitly right after the path is applied, and its change
            // callback is attached only afterwards, so BgmList exists even if SetPath raises no
            // notification.
            this.folderSelect_bgm.SetPath(this.Comm.bgm_video_folder);
            this.BgmPathChange();


            this.folderSelect_bgm._SelectPathChange = delegate
            {
                this.BgmPathChange();
                this.Comm.SetFirstEmpty(this.folderSelect_bgm.SelectePath);
            };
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

            // StopWork sets isStop to true, which is why isStop is cleared only after the new
            // queue has started below.
            this.StopWork();

            this.Comm.SetFirstEmpty(this.folderSelect_OutPut.SelectePath, this.folderSelect_Source.SelectePath, this.folderSelect_bgm.SelectePath);

            // The queue is sized by numWorkCount.Value, and the sequential branch uses the same
            // value to cap how many tasks may wait.
            this.taskManager = new QueueManager(this.numWorkCount.Value);
            this.taskManager.Start();

            this.isStop = false;
            this.finishedCount = 0;

            // files is not rescanned here; it holds whatever the input-folder callback last
            // collected.
            if (this.files.Count == 0)
            {
                this.ShowInfo("当前目录下没有mp4视频文件！", false, true);
                return;
            }
            else
            {
                this.ShowInfo("正在处理中!", false, true);
            }

            // Clips are ordered by their stored long value, largest first, and all are handed to
            // ChangeVideo at once with no wait for queue capacity. index follows this order, so
            // the largest clip gets index 0.
            if (this.radBgmDesc.Checked == true)
            {
                var dic = this.files.OrderByDescending(s => s.Value).Select(s => s.Key);
                int index = -1;
                foreach (var item in dic)
                {
                    index++;
                    this.ChangeVideo(item, this.files[item], index);
                }
                return;
            }

            //背景音乐挨个选用
            if (this.RadBgmAsc.Checked == true)
            {
                // The track resolved now must be in BgmList; otherwise the user is asked to
                // reselect the starting track and nothing is queued.
                string bgmPath = this.GetMusicFile();

                if (this.BgmList.Contains(bgmPath) == false)
                {
                    this.ShowInfo("请重新选中背景音乐起始文件！", false, true);
                    return;
                }

                int index = -1;
                foreach (var video in this.files.Keys)
                {
                    index++;

                    // Polls every 300 ms, awaiting so the UI thread stays free (the stop button
                    // still works), until fewer tasks wait than numWorkCount.Value or a stop is
                    // flagged, and the check after the loop then ends the feed on a stop.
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

                    this.ChangeVideo(video, this.files[video], index);
                }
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
            // The flag is set first so that queued jobs and the feeding loops see the stop while
            // the queue is being torn down.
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

        //视频处理
        private void ChangeVideo(string sourcePath, long fileSize, int index)
        {
            if (this.isStop == true)
            {
                this.StopWork();
                return;
            }

            string workPath = sourcePath;

            // Each clip resolves its own track; if that track is not in BgmList, the clip is
            // reported and skipped without being queued.
            string bgmPath = this.GetMusicFile();
            if (this.BgmList.Contains(bgmPath) == false)
            {
                this.ShowInfo("无效的背景音乐...", false, true);
                return;
            }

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

               this.ShowInfo($"{indexWrap.Value + 1}队:[{sourcePath.ToFileInfo().Name}]+[{Path.GetFileNameWithoutExtension(bgmPath)}] 开始处理...", false, true);
                this.Invoke(notice.VideoCutStart);

                // isStop is checked again between the FFmpeg steps, so a stop takes effect between
                // runs instead of after the whole chain.
                workPath = this.ChangeBgmVol(workPath);

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                workPath = this.ChangeSourceVol(workPath);

                if (this.isStop == true)
                {
                    this.StopWork();
                    return;
                }

                if (workPath.IsNullOrEmpty() == true)
                {
                    this.ShowInfo(sourcePath.ToFileInfo().Name + "->处理失败!", false, true);
                    return;
                }

                // A path whose file is missing ends the job without any message.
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

                    // Completion is tied to the number of jobs that have ended: with 5 clips, the
                    // fifth callback, whichever job it belongs to, shows the done message and
                    // calls StopWork.
                    if (++this.finishedCount == countWrap.Value)
                    {
                        this.ShowInfo("处理已经完成了！", false, true);
                        this.StopWork();
                    }
                });
            });
        }


        //修改原视频声音大小
        private string ChangeSourceVol(string workPath)
        {
            // The output path is the output folder plus a 32-hex-digit GUID ("N" format) placed
            // before the file name, so clip.mp4 becomes <guid>clip.mp4 and runs do not overwrite
            // each other. The input is the file the music step wrote, and the new path is returned
            // unless a stop was flagged.
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = workPath;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            string workStatus;

            workStatus = FFmpegHelper.ChangeSourceVol(realSourcePath, workPath, $"{this.sourceVol.Value}");

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            return workPath;
        }


        //修改背景音乐大小
        private string ChangeBgmVol(string workPath)
        {
            // Uses the same GUID naming as ChangeSourceVol and the source-folder input, with a track
            // resolved again through GetMusicFile and the bgmVol value passed as text.
            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            string fileName = workPath.ToFileInfo().Name;

            string realSourcePath = this.folderSelect_Source.SelectePath + @"\" + fileName;
            workPath = this.folderSelect_OutPut.SelectePath + @"\" + Guid.NewGuid().ToString("N") + fileName;

            string bgmPath = this.GetMusicFile();

            string workStatus;
            workStatus = FFmpegHelper.ChangeBgmVol(realSourcePath, workPath, $"{this.bgmVol.Value}", bgmPath);

            if (this.isStop == true)
            {
                this.StopWork();
                return "";
            }

            return workPath;
        }


        //处理完成
        private void VideoWrokSuccessful(string sourcePath, string workPath)
        {
            // A stop flagged after the last step suppresses the success message.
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
        /// Ten-row layout with a fixed 100 px label column and fixed row heights, the last row
        /// taking the remaining space. The radio pairs sit in panels at fixed x offsets, and Load
        /// is wired to Tool_ChangeHighDefinition_Load.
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
            this.folderSelect_bgm = new FolderSelect();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.sourceVol = new MaterialSkin.Controls.MaterialSlider();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.bgmVol = new MaterialSkin.Controls.MaterialSlider();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radBgmDesc = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadBgmAsc = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radMuisc = new MaterialSkin.Controls.MaterialRadioButton();
            this.radVideo = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_bgm, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.sourceVol, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.bgmVol, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 9);
            this.tableLayoutPanel1.SetColumnSpan(this.logoBox1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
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
            this.materialLabel3.Text = "背景音乐";

            this.folderSelect_bgm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_bgm.Name = "folderSelect_bgm";

            this.materialLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "原声音量";

            this.sourceVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceVol.Name = "sourceVol";
            this.sourceVol.Text = "";
            this.sourceVol.Value = 100;

            this.materialLabel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "背景音量";

            this.bgmVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgmVol.Name = "bgmVol";
            this.bgmVol.Text = "";
            this.bgmVol.Value = 50;

            this.panel2.Controls.Add(this.radBgmDesc);
            this.panel2.Controls.Add(this.RadBgmAsc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";

            this.radBgmDesc.AutoSize = true;
            this.radBgmDesc.Checked = true;
            this.radBgmDesc.Location = new System.Drawing.Point(0, 0);
            this.radBgmDesc.Name = "radBgmDesc";
            this.radBgmDesc.Text = "大文件优先";

            this.RadBgmAsc.AutoSize = true;
            this.RadBgmAsc.Location = new System.Drawing.Point(160, 0);
            this.RadBgmAsc.Name = "RadBgmAsc";
            this.RadBgmAsc.Text = "背景音乐挨个选用";

            this.panel3.Controls.Add(this.radMuisc);
            this.panel3.Controls.Add(this.radVideo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";

            this.radMuisc.AutoSize = true;
            this.radMuisc.Location = new System.Drawing.Point(0, 0);
            this.radMuisc.Name = "radMuisc";
            this.radMuisc.Text = "以音乐时长为准";

            this.radVideo.AutoSize = true;
            this.radVideo.Checked = true;
            this.radVideo.Location = new System.Drawing.Point(160, 0);
            this.radVideo.Name = "radVideo";
            this.radVideo.Text = "以视频时长为准";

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
            this.Name = "Tool_BgMusic";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.Tool_ChangeHighDefinition_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
