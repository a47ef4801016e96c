/*
 * Lets the user build a list of clip folders, picks one clip from each, and joins the clips with
 * an optional opening clip and background music, either as a preview or into a dated project
 * folder. Each added folder is tracked twice: once in FolderFiles, which drives clip selection,
 * and once in a folderGrid row whose fourth cell holds the folder path. Add, remove, clear and
 * moving rows up or down keep the two in step. Export runs
 * SequentialSynthesis on a BackgroundWorker. That method merges the clips, runs speech recognition
 * into a subtitle file, adds the subtitles when enabled, and writes a .guid JSON file beside the
 * result. Stop cancels the worker and kills the media processes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;
using TikTokHelper.V2.Framework;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.Parts.Video;

namespace TikTokHelper.V2.Parts.Video
{
    /// <summary>
    /// 视频合成与处理控件：负责多素材顺序合成、字幕/BGM 注入与导出。
    /// </summary>
    public partial class VideoSynthesis : BaseControls
    {
        /// <summary>
        /// Created in the constructor with cancellation enabled. Its DoWork handler runs
        /// SequentialSynthesis off the UI thread, and its completion handler restores the buttons.
        /// </summary>
        private BackgroundWorker work_CompositeVideo;    //图形视频背景合成工作线程
        /// <summary>
        /// Set to true when a music or opening clip is picked or a music path exists at preview.
        /// After each export it is recomputed by comparing the result's length with the music's
        /// length.
        /// </summary>
        private bool isMusicLoop;
        /// <summary>
        /// Read only by SequentialSynthesis. When false, or when no subtitle file was produced, the
        /// merged clip is kept as the final video.
        /// </summary>
        private bool AutoAddSrt;
        private string SrtLocation;
        private string SrtColor;
        /// <summary>
        /// Passed unchanged to FFMpegArgs.CreateSubtitleStyle as the style for the subtitle step.
        /// </summary>
        private string SrtForceStyle;

        private string[] BgmList = Array.Empty<string>();
        private List<string> BgmListAsc = new List<string>();



        /// <summary>
        /// Static, so every instance of this control shares the one value. WorkAndOutput sets it
        /// just before starting the worker.
        /// </summary>
        private static bool IsWrokRun;
        /// <summary>
        /// Holds one entry per accepted folder, in the order the folders were added.
        /// GetVideoByScenesList walks this list, so the join order follows it and not the grid row
        /// order.
        /// </summary>
        private readonly List<FolderFile> FolderFiles;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialSkin.Controls.MaterialButton btnShowPriveWindow;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private MaterialSkin.Controls.MaterialButton btnOutToFolder;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox listbox_log;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private MaterialSkin.Controls.MaterialButton btn_AddScene;
        private MaterialSkin.Controls.MaterialButton btn_RemoveScene;
        private MaterialSkin.Controls.MaterialButton btnClearScene;
        private MaterialSkin.Controls.MaterialButton sceneUP;
        private MaterialSkin.Controls.MaterialButton sceneDown;
        private MaterialSkin.Controls.MaterialCard materialCard2;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialRadioButton rad_VideSortJoin;
        private MaterialSkin.Controls.MaterialRadioButton rad_VideoSort;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialRadioButton rad_Vertical;
        private MaterialSkin.Controls.MaterialRadioButton rad_Horizontal;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialTextBox2 txtOutPath;
        private MaterialSkin.Controls.MaterialButton btnSelectOutPath;
        private MaterialSkin.Controls.MaterialButton btnOpenProjectDir;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialDivider materialDivider1;
        private MaterialSkin.Controls.MaterialDivider materialDivider2;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialCheckbox chkRetainMusic;
        private MaterialSkin.Controls.MaterialSlider volSourceValue;
        private MaterialSkin.Controls.MaterialDivider materialDivider3;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private MaterialSkin.Controls.MaterialLabel materialLabel9;
        private MaterialSkin.Controls.MaterialTextBox2 txt_MusicFile;
        private MaterialSkin.Controls.MaterialButton btn_SlectMusicFile;
        private MaterialSkin.Controls.MaterialSlider volInsertMusicSource;
        private MaterialSkin.Controls.MaterialDivider materialDivider4;
        private MaterialSkin.Controls.MaterialLabel materialLabel12;
        private MaterialSkin.Controls.MaterialTextBox2 txtFilmBegins;
        private MaterialSkin.Controls.MaterialButton btnFilmBegins;
        private MaterialSkin.Controls.MaterialButton btnFilmEnd;
        private MaterialSkin.Controls.MaterialTextBox2 btntxtFilmEnd;
        private MaterialSkin.Controls.MaterialLabel materialLabel13;
        private MaterialSkin.Controls.MaterialListView folderGrid;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialRadioButton radVideo;
        private MaterialSkin.Controls.MaterialRadioButton radMuisc;
        private MaterialSkin.Controls.MaterialButton batch;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt aliyunAudioToSrt1;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel11;
        private MaterialSkin.Controls.MaterialRadioButton radShotRand;
        private MaterialSkin.Controls.MaterialRadioButton radShotAsc;
        private System.Windows.Forms.Panel panel4;
        private MaterialSkin.Controls.MaterialRadioButton radBgmSortRand;
        private MaterialSkin.Controls.MaterialRadioButton radBgmSortAsc;
        private MaterialSkin.Controls.MaterialButton btnResetFilmBegins;
        private MaterialSkin.Controls.MaterialButton btnResetFilmEnd;
        private MaterialSkin.Controls.MaterialButton btnRestMusicFiles;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialCheckbox chkSkipTitles;

        public VideoSynthesis()
        {
            InitializeComponent();
            this.FolderFiles = new List<FolderFile>();

            // Cancellation support is what allows btnStop to call CancelAsync. The handlers are
            // wired once here and are reused by every export run.
            this.work_CompositeVideo = new BackgroundWorker { WorkerSupportsCancellation = true };
            this.work_CompositeVideo.DoWork += Work_DoWork;
            this.work_CompositeVideo.RunWorkerCompleted += Work_Completed;
        }

        /// <summary>
        /// 重置表格列宽
        /// </summary>
        private void ResieColumnWidth()
        {

            // Splits the grid width into 35% and 15% shares, with 50% for an optional third
            // column. For example, a 600-pixel grid gives columns of 210 and 90 pixels. The third
            // width is applied only when that column exists; the designer code adds only two
            // headers.
            this.folderGrid.Columns[0].Width = (int)(folderGrid.Width * 0.35);
            this.folderGrid.Columns[1].Width = (int)(folderGrid.Width * 0.15);
            if (this.folderGrid.Columns.Count > 2)
                this.folderGrid.Columns[2].Width = (int)(folderGrid.Width * 0.5);

        }

        /// <summary>
        /// 控件加载时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoSynthesis_Load(object sender, EventArgs e)
        {
            ResieColumnWidth();
        }

        /// <summary>
        /// 获取场景目录集合
        /// </summary>
        /// <returns></returns>
        private List<string> GetScenesList(bool isThenBy = false)
        {

            // Reads each row's fourth cell, which holds the full folder path. Duplicates are
            // dropped and the paths are ordered by clip count, fewest first. For example, folder A
            // with 5 clips and folder B with 3 clips gives B, A. isThenBy breaks ties by path
            // text.
            List<string> Scenes = new List<string>();

            for (int j = 0; j < folderGrid.Items.Count; j++)
            {
                Scenes.Add(folderGrid.Items[j].SubItems[3].Text);

            }

            //先将目录集合按数量排序，如果数量相同，则按名称排序
            if (isThenBy)
                return Scenes.Distinct().OrderBy(f => FileUtils.SceneVideos(f).Count).ThenBy(ff => ff).ToList();
            else
                return Scenes.Distinct().OrderBy(f => FileUtils.SceneVideos(f).Count).ToList();
        }



        /// <summary>
        /// 获取参与合成的文件列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetVideoByScenesList()
        {
            // Builds exactly one clip path per FolderFiles entry, keeping list order. If neither
            // mode radio button is checked, nothing is added and the result is empty.
            List<string> folderVideoList = new List<string>();

            for (int i = 0; i < FolderFiles.Count; i++)
            {
                //顺序
                if (rad_VideoSort.Checked)
                {
                    // In sequential mode, the clip is taken at the ScenesIndex that
                    // AddFolderToView stored when the folder was added. That index therefore has
                    // to stay within this array.
                    var vds = FileUtils.SceneVideos(FolderFiles[i].scenesValue, FolderFiles[i].ScenesCount).Select(s => s.FullName).ToArray();

                    folderVideoList.Add(vds[FolderFiles[i].ScenesIndex]);
                }
                //乱序
                else if (rad_VideSortJoin.Checked)
                {

                    // A fresh generator with its own seed for every folder in the loop, so the
                    // folders' picks don't follow one another.
                    Random r1 = new Random(Guid.NewGuid().GetHashCode());

                    int rd = 0;


                    FileInfo[] vs = FileUtils.SceneVideos(FolderFiles[i].scenesValue, FolderFiles[i].ScenesCount);

                    // Any clip of the folder may be picked; one with only one clip always
                    // contributes index 0.
                    if (vs.Length > 1)
                        rd = r1.Next(0, vs.Length);
                    else
                    {
                        rd = 0;
                    }

                    folderVideoList.Add(vs[rd].FullName);

                }

            }

            return folderVideoList;
        }

        /// <summary>
        /// 选定文件目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectOutPath_Click(object sender, EventArgs e)
        {
            // Picking a folder that exists replaces the output path and empties the scene list and
            // its grid rows together. The button state is refreshed even when the chosen path did
            // not exist.
            using (var ofd = new FolderBrowserDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {

                    if (Directory.Exists(ofd.SelectedPath))
                    {
                        txtOutPath.Text = ofd.SelectedPath;
                        FolderFiles.Clear();
                        folderGrid.Items.Clear();
                    }


                    SetOutPutBtnStatus();
                }
            }
        }

        /// <summary>
        /// 选择背景音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SlectMusicFile_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                // Only .mp3 files can be chosen as background music.
                ofd.Filter = "背景视频文件(*.mp3)|*.mp3;";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txt_MusicFile.Text = ofd.FileName;
                    isMusicLoop = true;
                }
            }
        }

        /// <summary>
        /// 打开生成项目文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenProjectDir_Click(object sender, EventArgs e)
        {

            // Builds the project folder as OutputPath plus "proj_" and today's date in yyyyMMdd
            // form. It is created if missing, because Process.Start opens the path in the shell
            // and needs it to exist.
            var path = Path.Combine(AppDataService.OutputPath, $"proj_{DateTime.Now.ToString("yyyyMMdd")}");

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            Process.Start(path);
        }

        /// <summary>
        /// 获取指定路径文件
        /// </summary>
        /// <param name="workMode"></param>
        /// <returns></returns>
        public string GetMusicFile(bool workMode = true)
        {
            // Returns the same dated project folder used by btnOpenProjectDir and
            // SequentialSynthesis, creating it first. The workMode argument does not affect the
            // result.
            var path = Path.Combine(AppDataService.OutputPath, $"proj_{DateTime.Now.ToString("yyyyMMdd")}");
            if (!path.ExistDirectory())
                Directory.CreateDirectory(path);

            return path;
        }


        /// <summary>
        /// 添加场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddScene_Click(object sender, EventArgs e)
        {

            // The checks run in a fixed order: the path must exist, must not already be listed
            // (compared case-insensitively against each row's fourth cell), and must not have a
            // parent already listed according to IsExistsParent. Only a folder that passes all
            // three reaches AddFolderToView.
            using (var ofd = new FolderBrowserDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (!Directory.Exists(ofd.SelectedPath))
                        CommonMessageBox.Show("您选择的不是一个目录");

                    else if (folderGrid.Items.Count > 0 &&
                        folderGrid.Items.OfType<ListViewItem>().Where(f =>
                        f.SubItems[3].Text.ToLower() == ofd.SelectedPath.ToLower()).Count() > 0)
                    {
                        CommonMessageBox.Show("您选择的目录已经存在");
                    }
                    else if (folderGrid.Items.Count > 0 &&
                       IsExistsParent(folderGrid.Items.OfType<ListViewItem>().Select(f => f.SubItems[3].Text).ToList(), ofd.SelectedPath))
                    {
                        CommonMessageBox.Show("您添加的目录的父文件夹已经添加");
                    }
                    else
                        AddFolderToView(ofd.SelectedPath);
                    // Runs after every outcome, including the rejected ones, so the export button
                    // always reflects the current row count.
                    SetOutPutBtnStatus();

                }

            }

        }

        /// <summary>
        /// 添加文件目录到视图
        /// </summary>
        /// <param name="folder"></param>
        private void AddFolderToView(string folder)
        {



            // Once the grid holds more than 900 rows, no further folder is added and only a
            // message is shown.
            if (folderGrid.Items.Count > 900)
            {
                CommonMessageBox.Show("所选素材夹数量太多,指定素材夹已经超过了1000个文件");
                return;
            }

            // Scenes counts the folder's clips whose extension matches ScenesExtension in either
            // its own casing or upper case. The pattern is passed as "ext|EXT".
            FolderFile f1 = new FolderFile
            {
                Scenes = FileUtils.FolderVideos(folder,
                $"{AppDataService.ScenesExtension}|{AppDataService.ScenesExtension.ToUpper()}").Count(),
                folder = folder,
                Random = new Random((int)CommonUtils.DateTimeToStamp(DateTime.Now))
            };
            // ScenesCount is the clip count multiplied by AppDataService.ScenesCounts; for
            // example, 12 clips × 2 gives 24. It is shown in the third cell and passed to
            // SceneVideos whenever clips are listed.
            f1.ScenesCount = f1.Scenes * AppDataService.ScenesCounts;
            //所选目录必须符合指定标准(目标素材目录存在，且每个素材目录数量在指定范围)
            if (Directory.Exists(f1.folder) && f1.Scenes >= AppDataService.ScenesMinCount && f1.Scenes <= AppDataService.ScenesMaxCount)
            {
                //顺序输出
                if (rad_VideoSort.Checked)
                {

                    // The starting clip index is chosen only in sequential mode. With
                    // ScenesAscIndex 1 it is the first clip and with 2 the last clip. With 3 it
                    // equals the number of folders already added, falling back to 0 once that
                    // count reaches the clip count: 2 earlier folders and 5 clips give 2, while 5
                    // earlier folders give 0. Any other value leaves it at 0.
                    FileInfo[] vs = FileUtils.SceneVideos(f1.scenesValue, f1.ScenesCount);
                    int index = 0;
                    if (vs.Length > 1)
                    {
                        switch (AppDataService.ScenesAscIndex)
                        {
                            case 1:
                                {
                                    index = 0;
                                    break;
                                }
                            case 2:
                                {
                                    index = vs.Length - 1;
                                    break;
                                }
                            case 3:
                                {
                                    index = FolderFiles.Count < vs.Length ? FolderFiles.Count : 0;
                                    break;
                                }
                            case 4:
                                {
                                    index = rnd.Next(1, vs.Length);
                                }
                                break;
                        }

                    }
                    else
                    {
                        index = 0;
                    }
                    // Keeps the stored index inside the clip array whatever the switch chose, so
                    // GetVideoByScenesList can index it directly.
                    if (index > vs.Length - 1)
                        index = 0;

                    f1.ScenesIndex = index;

                }


                //文件名
                f1.ScenesName = new FileInfo(f1.folder).Name;

                //场景视频格式
                f1.Extension = AppDataService.ScenesExtension;

                f1.Advertising = AppDataService.AdvertisingExtension;

                listbox_log.Addlog($"已添加{f1.ScenesName}");
                // The entry is added to FolderFiles before its grid row, so both collections
                // contain it once this method returns.
                this.FolderFiles.Add(f1);

                // Makes sure a subfolder named after the scene exists under the current output
                // path.
                if (!Directory.Exists(Path.Combine(txtOutPath.Text, f1.ScenesName)))
                    Directory.CreateDirectory(Path.Combine(txtOutPath.Text, f1.ScenesName));
                // The row cells are name, clip count, ScenesCount and full path. The fourth cell,
                // the path, is what GetScenesList and the duplicate check read back.
                folderGrid.Items.Add(new ListViewItem(new string[] {
                                f1.ScenesName,
                                f1.Scenes.ToString(),
                                f1.ScenesCount.ToString(), f1.folder }));



            }
            else
            {
                listbox_log.Addlog($"不支持添加{f1.ScenesName},数量不符合({AppDataService.ScenesMinCount}-{AppDataService.ScenesMaxCount})");
            }


        }

        /// <summary>
        /// 移除场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_RemoveScene_Click(object sender, EventArgs e)
        {
            // Requires exactly one selected row. Zero selected rows and several selected rows each
            // get their own message.
            if (folderGrid.SelectedItems.Count > 0 && folderGrid.SelectedItems.Count <= 1)
            {
                var node = this.folderGrid.SelectedItems[0];
                if (CommonMessageBox.Show("确定删除该场景嘛?", "删除确认") == DialogResult.OK)
                {

                    listbox_log.Addlog("已经删除键:" + node.SubItems[0].Text);
                    // Removes the FolderFiles entry whose folder is the row's path (fourth cell), so
                    // of two folders sharing the same last path segment only the selected one goes.
                    FolderFiles.RemoveAll(f => f.folder.E(node.SubItems[3].Text));
                    folderGrid.Items.Remove(node);

                }
            }
            else if (folderGrid.SelectedItems.Count <= 0)
            {
                CommonMessageBox.Show("请选择需要移除的场景");
            }
            else
            {
                CommonMessageBox.Show("只能选择一条场景哦，朋友(～￣▽￣)～");
            }
        }

        /// <summary>
        /// 清空场景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearScene_Click(object sender, EventArgs e)
        {
            // The empty-list message appears only when the grid has no rows. Otherwise the user
            // confirms before both collections are cleared together.
            if (this.folderGrid.SelectedItems.Count <= 0 && folderGrid.Items.Count <= 0)
            {
                CommonMessageBox.Show("当前配置列表为空哦");
                return;
            }
            else if (CommonMessageBox.Show("确定清空所有场景嘛?", "清空确认") == DialogResult.OK)
            {

                FolderFiles.Clear();
                folderGrid.Items.Clear();
            }

        }

        /// <summary>
        /// 场景列表上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sceneUP_Click(object sender, EventArgs e)
        {
            // The selected row is removed and reinserted one place higher, and its FolderFiles
            // entry with it; the top row stays where it is.
            if (this.folderGrid.SelectedItems.Count > 0 && this.folderGrid.SelectedItems.Count <= 1)
            {
                var item = folderGrid.SelectedItems[0];
                var index = folderGrid.SelectedItems[0].Index;
                if (index > 0)
                {
                    this.folderGrid.Items.Remove(item);
                    this.folderGrid.Items.Insert(index - 1, item);
                    this.FolderFiles.Reverse(index - 1, 2);

                }
            }
            else if (folderGrid.SelectedItems.Count <= 0)
            {
                CommonMessageBox.Show("请选择需要移动的场景");
            }
            else
            {
                CommonMessageBox.Show("一次只能移动一条场景哦，朋友(～￣▽￣)～");
            }
        }

        /// <summary>
        /// 场景列表下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sceneDown_Click(object sender, EventArgs e)
        {
            // Mirrors sceneUP. The row is reinserted one place lower, and the last row stays where
            // it is.
            if (this.folderGrid.SelectedItems.Count > 0 && this.folderGrid.SelectedItems.Count <= 1)
            {
                var item = folderGrid.SelectedItems[0];
                var index = folderGrid.SelectedItems[0].Index;
                if (index < folderGrid.Items.Count - 1)
                {
                    this.folderGrid.Items.Remove(item);
                    this.folderGrid.Items.Insert(index + 1, item);
                    this.FolderFiles.Reverse(index, 2);
                }
            }
            else if (folderGrid.SelectedItems.Count <= 0)
            {
                CommonMessageBox.Show("请选择需要移动的场景");
            }
            else
            {
                CommonMessageBox.Show("一次只能移动一条场景哦，朋友(～￣▽￣)～");
            }
        }


        /// <summary>
        /// 预览视频效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowPriveWindow_Click(object sender, EventArgs e)
        {
            // Preview needs at least one row and a chosen join mode, whereas export needs two
            // rows.
            if (folderGrid.Items.Count <= 0)
            {
                CommonMessageBox.Show("请先添加场景目录");
                return;
            }

            if (rad_VideoSort.Checked == false && rad_VideSortJoin.Checked == false)
            {
                CommonMessageBox.Show("请选择合成类型");
                return;
            }

            // Preview treats the music as looping whenever the music path exists.
            this.isMusicLoop = this.txt_MusicFile.Text.Exist() ? true : false;

            //预览列表，主要为了效果预览，不可修改，真实逻辑在预览完后执行
            var fileList = GetVideoByScenesList();

            // Preview output goes to a cache_v folder under AppDataService.running. Its name is m_
            // followed by a time stamp to the second, so each preview writes a new file.
            var cachePath = Path.Combine(AppDataService.running, "cache_v");

            if (!Directory.Exists(cachePath))
                Directory.CreateDirectory(cachePath);

            var mergFile = Path.Combine(cachePath, $"m_{DateTime.Now.ToString("yyyyMMddHHmmss")}.mp4");

            // The command arguments are built before the branch below but are used only when
            // IsMisakaEnable is off.
            var ms = FFMpegArgs.CreateScenVideos(fileList, FilmHead(), mergFile, txt_MusicFile.Text, false);


            // Both branches finish the merge before the preview below looks for the file: isAsync
            // false runs CommandAsync in place, and MisakaMergeVideo waits unless told otherwise.
            if (AppDataService.IsMisakaEnable)
                SolvatecUtils.MisakaMergeVideo(fileList, mergFile, false);
            else
                CommonService.CommandAsync(ms, false, CommonService.Admin.ShouldUpdateProgress);

            // The Misaka path turns backslashes into forward slashes before passing the file to
            // the browser-based viewer.
            if (AppDataService.IsMisakaEnable)
                ShowPrivewVideoFrom(mergFile.Replace("\\", "/"));
            else
                ShowPrivewVideoFrom(mergFile);

        }

        /// <summary>
        /// 显示预览窗口
        /// </summary>
        /// <param name="mediaUrl"></param>
        private void ShowPrivewVideoFrom(string mediaUrl)
        {
            // Nothing is shown when the path is not an existing file.
            if (mediaUrl.ExistFile())
            {

                if (AppDataService.IsMisakaEnable)
                {
                    // The window title is built from underscore-separated parts: the text, the
                    // part of a random file name before its dot, "0", "0", "M" and the integer
                    // time stamp. Every underscore is then replaced with '|'.
                    new CefBrowsers(("Preview of short video adhesion effect" + "_" + Path.GetRandomFileName().Split('.')[0]
                        + "_0_0"
                        + "_M" + "_" + (int)CommonUtils.DateTimeToStamp(DateTime.Now)).Replace("_", "|"), mediaUrl, true).Show();
                }
                else
                {
                    new FrmPreviewVideo(mediaUrl).Show();
                }
            }

        }

        /// <summary>
        /// 主动停止分析作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {

            // The cancel request and the process kill are both issued. Killing the media processes
            // ends any external merge that is still running.
            work_CompositeVideo.CancelAsync();
            CommonService.Admin.KillProcessMediaTask();
            listbox_log.Addlog("当前执行已停止");
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        private void SetOutPutBtnStatus()
        {
            // The export button is enabled for any row count except exactly one.
            // btnOutToFolder_Click still refuses to run with fewer than two rows.
            if (!folderGrid.Items.Count.Equals(1))
                this.btnOutToFolder.Enabled = true;
            else
                this.btnOutToFolder.Enabled = false;

        }

        /// <summary>
        /// 更新场景列表
        /// </summary>
        public void GetScentListMedia()
        {
            // Only logs a prompt when the output path is empty; it changes nothing else.
            if (txtOutPath.Text.E(string.Empty))
            {
                listbox_log.Addlog("请选文件输出目录哦~");
            }
        }

        /// <summary>
        /// 生成场景视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutToFolder_Click(object sender, EventArgs e)
        {

            // Export requires a non-blank output path and at least two rows; otherwise it only
            // logs a message.
            if (string.IsNullOrEmpty(txtOutPath.Text.Trim()) || folderGrid.Items.Count < 2)
            {
                listbox_log.Addlog("请选文件输出目录或场景目录个数至少两项哦~");
                return;
            }
            else
            {
                WorkAndOutput();
            }
        }
        /// <summary>
        /// 工作并输出
        /// </summary>
        private void WorkAndOutput()
        {
            // The worker is started only when it is idle. A second click during a run only sets
            // the flag again.
            IsWrokRun = true;
            WorkInit(this, EventArgs.Empty);
            if (!work_CompositeVideo.IsBusy && IsWrokRun)
                work_CompositeVideo.RunWorkerAsync(); //启动异步

        }

        /// <summary>
        /// 片头视频
        /// </summary>
        /// <returns></returns>
        private string FilmHead()
        {
            // Always returns the trimmed text. When that text is not an existing file, it is also
            // stored in AppDataService.AdvertisingExtension, so an empty box stores an empty
            // string there.
            string filmbegins = txtFilmBegins.Text.Trim();
            if (filmbegins.ExistFile())
                return filmbegins;
            AppDataService.AdvertisingExtension = filmbegins;
            return filmbegins;
        }

        /// <summary>
        /// 合成作品
        /// </summary>
        /// <param name="folder"></param>
        private void SequentialSynthesis(List<FolderFile> folder)
        {
            try
            {
                // All results go under the dated project folder. Merged clips are placed in a
                // sceneV subfolder, and subtitle files are placed in a cache subfolder.
                var outPath = Path.Combine(AppDataService.OutputPath, $"proj_{DateTime.Now.ToString("yyyyMMdd")}");
                if (!Directory.Exists(outPath))
                    Directory.CreateDirectory(outPath);

                // This runs on the worker thread, so the form's fields are read on the UI thread.
                string filmbegins = (string)Invoke(new Func<string>(FilmHead));
                string music = (string)Invoke(new Func<string>(() => txt_MusicFile.Text));
                string filmend = string.Empty;


                var outPathCV = Path.Combine(outPath, $"sceneV{DateTime.Now.ToString("yyyyMMdd")}");
                if (!Directory.Exists(outPathCV))
                    Directory.CreateDirectory(outPathCV);



                // Clips are picked again here, so in random mode the exported clips can differ
                // from the preview.
                var current = (List<string>)Invoke(new Func<List<string>>(GetVideoByScenesList));

                var cachePath = Path.Combine(outPath, "cache");

                if (!Directory.Exists(cachePath))
                    Directory.CreateDirectory(cachePath);

                var mergFile = Path.Combine(cachePath, $"m_{DateTime.Now.ToString("yyyyMMddHHmmss")}.mp4");
                // Wait blocks the worker thread until the ffmpeg command finishes, so the merged
                // file exists before it is moved.
                if (AppDataService.IsMisakaEnable)
                    SolvatecUtils.MisakaMergeVideo(current, mergFile);
                else
                    CommonService.CommandAsync(FFMpegArgs.CreateScenVideos(current, filmbegins, mergFile, music, false)).Wait();

                // Stop kills the merge and asks the worker to cancel: the cut-off merge is not
                // moved, recognised or recorded.
                if (work_CompositeVideo.CancellationPending)
                    return;


                // The merged clip gets a vm_ name stamped to the second. After the move, this
                // moved file is the input for speech recognition and subtitles.
                var newFle = Path.Combine(outPathCV, $"vm_{DateTime.Now.ToString("yyyyMMddHHmmss")}{Path.GetExtension(mergFile)}");

                //把文件移动到素材目录
                FileUtils.MoveFile(mergFile, newFle);

                // The subtitle name is also stamped to the second, so it normally does not exist
                // yet and recognition runs on every export that adds subtitles.
                var srt = Path.Combine(cachePath, $"s_{DateTime.Now.ToString("yyyyMMddHHmmss")}.srt");

                //新视频
                var vmm = Path.Combine(outPath, $"v_{DateTime.Now.ToString("yyyyMMddHHmmss")}{Path.GetExtension(mergFile)}");

                if (AutoAddSrt && !srt.ExistFile())
                {
                    //生成语言识别字幕

                    AliyunAudioToSrt aliyunAudioToSrt = AliyunAudioToSrt.CreateInstance();
                    aliyunAudioToSrt.ToSrtFile(aliyunAudioToSrt.DecodingWaveAudio(newFle), srt);
                }

                // The subtitled copy is written to the v_ path only when AutoAddSrt is set and
                // recognition produced a file. Otherwise vmm is redirected to the moved merged
                // clip.
                if (AutoAddSrt && srt.ExistFile())
                {
                    //加入字幕
                    CommonService.CommandAsync(
                       FFMpegArgs.CreateSubtitleStyle(newFle, srt, music, this.SrtForceStyle, vmm), false);
                }
                else
                {
                    vmm = newFle;
                }



                string titles = string.Empty;
                // Finds the first picked clip whose file name, without extension, occurs in the
                // final video path. It takes that clip's parent folder name and reads
                // outPath\<folder>.txt as the titles. For example, a clip at D:\clips\beach\a1.mp4
                // leads to beach.txt. If no clip matches or the file is missing, titles stays
                // empty.
                titles = new Func<string, string>((value) =>
                {
                    var path = current.FirstOrDefault(c => value.Contains(Path.GetFileNameWithoutExtension(c)));
                    if (path == null)
                        return titles;
                    var fold1 = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)); //所属目录
                    var fold = fold1.Substring(fold1.LastIndexOf(Path.DirectorySeparatorChar) + 1); //目录名
                    var titlesPath = Path.Combine(outPath, $"{fold}.txt");
                    var value2 = (File.Exists(titlesPath)) ? File.ReadAllText(titlesPath) : titles;


                    return value2;
                })(vmm);



                // Each entry's currentValue is taken from the guids pair whose key matches its
                // ScenesName through E. It becomes null when no key matches.
                folder.ForEach(s => s.currentValue = guids.FirstOrDefault(gt => gt.Key.E(s.ScenesName)).Value); //质量分


                // The JSON stores asset info for the merged clip, the folder entries, the titles
                // text and fixed placeholder fields. It is written as <final video name>.guid in
                // the project folder after guids is cleared.
                string json = new { guidData = VideoAssetInfo(newFle), guids = folder, thumb = "", bgmName = "", demonstration = "", url = "", score = 0, fens = "0-0", titles }.ToJson();

                guids.Clear();
                File.WriteAllText(Path.Combine(outPath,
                    $"{Path.GetFileNameWithoutExtension(vmm)}.guid"), json);
                // Looping is turned off when the video plus the ending is longer than the music;
                // filmend is always empty here. For example, a 30 s video and 20 s of music give
                // false, while a 15 s video gives true.
                if (MediaUtils.GetMediaDuration(vmm, false) + MediaUtils.GetMediaDuration(filmend, false) > MediaUtils.GetMediaDuration(music, false))
                    isMusicLoop = false;
                else
                    isMusicLoop = true;

                listbox_log.Addlog($"{Path.GetFileName(vmm)} 合成完成!");
            }
            catch (Exception exp)
            {
                // Any failure in the steps above is only logged, so the worker still completes
                // normally and Work_Completed runs.
                listbox_log.Addlog(exp);
            }
        }

        private void btnFilmBegins_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {

                // The filter is built from ScenesExtension; for example, ".mp4" gives the pattern
                // "*.mp4".
                ofd.Filter = $"请选择开头视频({AppDataService.ScenesExtension})|*{AppDataService.ScenesExtension}";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtFilmBegins.Text = ofd.FileName;
                    isMusicLoop = true;
                }
            }
        }

        private void btnFilmEnd_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {

                ofd.Filter = $"请选择末尾视频({AppDataService.ScenesExtension})|*{AppDataService.ScenesExtension}";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    btntxtFilmEnd.Text = ofd.FileName;

                }
            }
        }
        /// <summary>
        /// 保留视频背景音
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRetainMusic_CheckedChanged(object sender, EventArgs e)
        {
            // Keeping the original sound sets the source volume to 20; clearing the option sets it
            // to 40. The label text follows the new value.
            this.volSourceValue.Value = chkRetainMusic.Checked ? 20 : 40;
            this.volSourceValue.Text = $"{ this.volSourceValue.Value}%";
        }


        /// <summary>
        /// 单视频输出的时候关闭背景音乐和视频背景音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radVideo_CheckedChanged(object sender, EventArgs e)
        {
            // Video-only output sets both sliders to 0. Switching back restores only the source
            // slider through the chkRetainMusic handler, so the music slider stays at 0.
            if (this.radVideo.Checked)
            {
                this.volInsertMusicSource.Value = 0;
                this.volInsertMusicSource.Text = $"{this.volInsertMusicSource.Value}%";
                this.volSourceValue.Value = 0;
                this.volSourceValue.Text = $"{this.volSourceValue.Value}%";
            }
            else
            {
                this.chkRetainMusic_CheckedChanged(new object(), new EventArgs());
            }


        }

        private void batch_Click(object sender, EventArgs e)
        {
            // The batch dialog reports its chosen folders through FolderSelectCallback before
            // ShowDialog returns.
            using (var batchview = new FrmBatchView { StartPosition = FormStartPosition.CenterParent })
            {
                batchview.callback = FolderSelectCallback;
                batchview.ShowDialog();
            }
        }

        /// <summary>
        /// 导数数据
        /// </summary>
        /// <param name="folders"></param>
        private void FolderSelectCallback(List<string> folders)
        {
            // Before adding each folder, the output path is set to that folder's parent, so each
            // scene subfolder is created beside its source. After the loop, the last folder's
            // parent is the one left in the box.
            foreach (var folder in folders)
            {
                txtOutPath.Text = Directory.GetParent(folder).FullName;

                AddFolderToView(folder);
                SetOutPutBtnStatus();
            }
        }

        private void btnResetFilmBegins_Click(object sender, EventArgs e)
        {
            txtFilmBegins.Text = string.Empty;
        }

        private void btnResetFilmEnd_Click(object sender, EventArgs e)
        {
            btntxtFilmEnd.Text = string.Empty;
        }

        private void btnRestMusicFiles_Click(object sender, EventArgs e)
        {
            txt_MusicFile.Text = string.Empty;
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            // Copies the first added folder's path into the output box; nothing happens when no
            // folder has been added.
            if (FolderFiles.Count > 0)
                txtOutPath.Text = FolderFiles[0].folder.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked rows: the scene list with settings at 75%, the action buttons at a
        /// fixed 50 px, and the log at 25%. The grid declares two headers, although each row
        /// carries four cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnShowPriveWindow = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.btnOutToFolder = new MaterialSkin.Controls.MaterialButton();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.listbox_log = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.btn_AddScene = new MaterialSkin.Controls.MaterialButton();
            this.btn_RemoveScene = new MaterialSkin.Controls.MaterialButton();
            this.btnClearScene = new MaterialSkin.Controls.MaterialButton();
            this.sceneUP = new MaterialSkin.Controls.MaterialButton();
            this.sceneDown = new MaterialSkin.Controls.MaterialButton();
            this.batch = new MaterialSkin.Controls.MaterialButton();
            this.materialCard2 = new MaterialSkin.Controls.MaterialCard();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel11 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel12 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
            this.rad_VideSortJoin = new MaterialSkin.Controls.MaterialRadioButton();
            this.rad_VideoSort = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rad_Vertical = new MaterialSkin.Controls.MaterialRadioButton();
            this.rad_Horizontal = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radVideo = new MaterialSkin.Controls.MaterialRadioButton();
            this.radMuisc = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radShotRand = new MaterialSkin.Controls.MaterialRadioButton();
            this.radShotAsc = new MaterialSkin.Controls.MaterialRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radBgmSortRand = new MaterialSkin.Controls.MaterialRadioButton();
            this.radBgmSortAsc = new MaterialSkin.Controls.MaterialRadioButton();
            this.txtOutPath = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSelectOutPath = new MaterialSkin.Controls.MaterialButton();
            this.btnOpenProjectDir = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.materialDivider1 = new MaterialSkin.Controls.MaterialDivider();
            this.materialDivider2 = new MaterialSkin.Controls.MaterialDivider();
            this.materialDivider3 = new MaterialSkin.Controls.MaterialDivider();
            this.materialDivider4 = new MaterialSkin.Controls.MaterialDivider();
            this.chkRetainMusic = new MaterialSkin.Controls.MaterialCheckbox();
            this.chkSkipTitles = new MaterialSkin.Controls.MaterialCheckbox();
            this.volSourceValue = new MaterialSkin.Controls.MaterialSlider();
            this.volInsertMusicSource = new MaterialSkin.Controls.MaterialSlider();
            this.txt_MusicFile = new MaterialSkin.Controls.MaterialTextBox2();
            this.btn_SlectMusicFile = new MaterialSkin.Controls.MaterialButton();
            this.btnRestMusicFiles = new MaterialSkin.Controls.MaterialButton();
            this.txtFilmBegins = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnFilmBegins = new MaterialSkin.Controls.MaterialButton();
            this.btnResetFilmBegins = new MaterialSkin.Controls.MaterialButton();
            this.btntxtFilmEnd = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnFilmEnd = new MaterialSkin.Controls.MaterialButton();
            this.btnResetFilmEnd = new MaterialSkin.Controls.MaterialButton();
            this.folderGrid = new MaterialSkin.Controls.MaterialListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.aliyunAudioToSrt1 = new TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialCard1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.materialCard2, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.folderGrid, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            for (int i = 0; i < 6; i++)
                this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btn_AddScene, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.batch, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_RemoveScene, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClearScene, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.sceneUP, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.sceneDown, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // scene buttons
            // 
            this.btn_AddScene.Text = "添加场景";
            this.btn_AddScene.Click += new System.EventHandler(this.btn_AddScene_Click);
            this.batch.Text = "批量添加";
            this.batch.Click += new System.EventHandler(this.batch_Click);
            this.btn_RemoveScene.Text = "移除场景";
            this.btn_RemoveScene.Click += new System.EventHandler(this.btn_RemoveScene_Click);
            this.btnClearScene.Text = "清空场景";
            this.btnClearScene.Click += new System.EventHandler(this.btnClearScene_Click);
            this.sceneUP.Text = "上移";
            this.sceneUP.Click += new System.EventHandler(this.sceneUP_Click);
            this.sceneDown.Text = "下移";
            this.sceneDown.Click += new System.EventHandler(this.sceneDown_Click);
            // 
            // folderGrid
            // 
            this.columnHeader1.Text = "场景";
            this.columnHeader3.Text = "素材数";
            this.folderGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader3});
            this.folderGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderGrid.FullRowSelect = true;
            this.folderGrid.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.folderGrid.MultiSelect = false;
            this.folderGrid.View = System.Windows.Forms.View.Details;
            this.folderGrid.Name = "folderGrid";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnShowPriveWindow, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnOutToFolder, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnStop, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.btnShowPriveWindow.Text = "预览效果";
            this.btnShowPriveWindow.Click += new System.EventHandler(this.btnShowPriveWindow_Click);
            this.btnOutToFolder.Text = "开始合成";
            this.btnOutToFolder.Click += new System.EventHandler(this.btnOutToFolder_Click);
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.listbox_log);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Name = "materialCard1";
            this.listbox_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listbox_log.Name = "listbox_log";
            // 
            // materialCard2
            // 
            this.materialCard2.AutoScroll = true;
            this.materialCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard2.Name = "materialCard2";
            this.materialCard2.Controls.Add(this.materialLabel2);
            this.materialCard2.Controls.Add(this.rad_VideoSort);
            this.materialCard2.Controls.Add(this.rad_VideSortJoin);
            this.materialCard2.Controls.Add(this.materialLabel3);
            this.materialCard2.Controls.Add(this.panel1);
            this.materialCard2.Controls.Add(this.materialLabel11);
            this.materialCard2.Controls.Add(this.panel3);
            this.materialCard2.Controls.Add(this.materialLabel1);
            this.materialCard2.Controls.Add(this.panel4);
            this.materialCard2.Controls.Add(this.materialLabel4);
            this.materialCard2.Controls.Add(this.panel2);
            this.materialCard2.Controls.Add(this.materialDivider1);
            this.materialCard2.Controls.Add(this.materialLabel5);
            this.materialCard2.Controls.Add(this.txtOutPath);
            this.materialCard2.Controls.Add(this.btnSelectOutPath);
            this.materialCard2.Controls.Add(this.materialButton1);
            this.materialCard2.Controls.Add(this.btnOpenProjectDir);
            this.materialCard2.Controls.Add(this.materialDivider2);
            this.materialCard2.Controls.Add(this.materialLabel7);
            this.materialCard2.Controls.Add(this.chkRetainMusic);
            this.materialCard2.Controls.Add(this.volSourceValue);
            this.materialCard2.Controls.Add(this.materialDivider3);
            this.materialCard2.Controls.Add(this.materialLabel8);
            this.materialCard2.Controls.Add(this.txt_MusicFile);
            this.materialCard2.Controls.Add(this.btn_SlectMusicFile);
            this.materialCard2.Controls.Add(this.btnRestMusicFiles);
            this.materialCard2.Controls.Add(this.materialLabel9);
            this.materialCard2.Controls.Add(this.volInsertMusicSource);
            this.materialCard2.Controls.Add(this.materialDivider4);
            this.materialCard2.Controls.Add(this.materialLabel12);
            this.materialCard2.Controls.Add(this.txtFilmBegins);
            this.materialCard2.Controls.Add(this.btnFilmBegins);
            this.materialCard2.Controls.Add(this.btnResetFilmBegins);
            this.materialCard2.Controls.Add(this.materialLabel13);
            this.materialCard2.Controls.Add(this.btntxtFilmEnd);
            this.materialCard2.Controls.Add(this.btnFilmEnd);
            this.materialCard2.Controls.Add(this.btnResetFilmEnd);
            this.materialCard2.Controls.Add(this.materialLabel6);
            this.materialCard2.Controls.Add(this.chkSkipTitles);
            this.materialCard2.Controls.Add(this.aliyunAudioToSrt1);
            // 
            // 合成方式
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Location = new System.Drawing.Point(14, 18);
            this.materialLabel2.Text = "合成方式";
            this.rad_VideoSort.AutoSize = true;
            this.rad_VideoSort.Checked = true;
            this.rad_VideoSort.Location = new System.Drawing.Point(100, 8);
            this.rad_VideoSort.Text = "顺序合成";
            this.rad_VideSortJoin.AutoSize = true;
            this.rad_VideSortJoin.Location = new System.Drawing.Point(220, 8);
            this.rad_VideSortJoin.Text = "乱序合成";
            // 
            // 画面方向
            // 
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Location = new System.Drawing.Point(14, 56);
            this.materialLabel3.Text = "画面方向";
            this.panel1.Location = new System.Drawing.Point(100, 46);
            this.panel1.Size = new System.Drawing.Size(260, 38);
            this.panel1.Controls.Add(this.rad_Vertical);
            this.panel1.Controls.Add(this.rad_Horizontal);
            this.rad_Vertical.AutoSize = true;
            this.rad_Vertical.Checked = true;
            this.rad_Vertical.Location = new System.Drawing.Point(0, 0);
            this.rad_Vertical.Text = "竖屏";
            this.rad_Horizontal.AutoSize = true;
            this.rad_Horizontal.Location = new System.Drawing.Point(120, 0);
            this.rad_Horizontal.Text = "横屏";
            // 
            // 镜头顺序
            // 
            this.materialLabel11.AutoSize = true;
            this.materialLabel11.Location = new System.Drawing.Point(14, 94);
            this.materialLabel11.Text = "镜头顺序";
            this.panel3.Location = new System.Drawing.Point(100, 84);
            this.panel3.Size = new System.Drawing.Size(260, 38);
            this.panel3.Controls.Add(this.radShotAsc);
            this.panel3.Controls.Add(this.radShotRand);
            this.radShotAsc.AutoSize = true;
            this.radShotAsc.Checked = true;
            this.radShotAsc.Location = new System.Drawing.Point(0, 0);
            this.radShotAsc.Text = "顺序";
            this.radShotRand.AutoSize = true;
            this.radShotRand.Location = new System.Drawing.Point(120, 0);
            this.radShotRand.Text = "随机";
            // 
            // 音乐顺序
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Location = new System.Drawing.Point(14, 132);
            this.materialLabel1.Text = "音乐顺序";
            this.panel4.Location = new System.Drawing.Point(100, 122);
            this.panel4.Size = new System.Drawing.Size(260, 38);
            this.panel4.Controls.Add(this.radBgmSortAsc);
            this.panel4.Controls.Add(this.radBgmSortRand);
            this.radBgmSortAsc.AutoSize = true;
            this.radBgmSortAsc.Checked = true;
            this.radBgmSortAsc.Location = new System.Drawing.Point(0, 0);
            this.radBgmSortAsc.Text = "顺序";
            this.radBgmSortRand.AutoSize = true;
            this.radBgmSortRand.Location = new System.Drawing.Point(120, 0);
            this.radBgmSortRand.Text = "随机";
            // 
            // 输出类型
            // 
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Location = new System.Drawing.Point(14, 170);
            this.materialLabel4.Text = "输出类型";
            this.panel2.Location = new System.Drawing.Point(100, 160);
            this.panel2.Size = new System.Drawing.Size(260, 38);
            this.panel2.Controls.Add(this.radMuisc);
            this.panel2.Controls.Add(this.radVideo);
            this.radMuisc.AutoSize = true;
            this.radMuisc.Checked = true;
            this.radMuisc.Location = new System.Drawing.Point(0, 0);
            this.radMuisc.Text = "视频+音乐";
            this.radVideo.AutoSize = true;
            this.radVideo.Location = new System.Drawing.Point(120, 0);
            this.radVideo.Text = "仅视频";
            this.radVideo.CheckedChanged += new System.EventHandler(this.radVideo_CheckedChanged);
            this.materialDivider1.Location = new System.Drawing.Point(14, 204);
            this.materialDivider1.Size = new System.Drawing.Size(380, 1);
            // 
            // 输出目录
            // 
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Location = new System.Drawing.Point(14, 222);
            this.materialLabel5.Text = "输出目录";
            this.txtOutPath.Location = new System.Drawing.Point(100, 212);
            this.txtOutPath.Size = new System.Drawing.Size(160, 36);
            this.txtOutPath.Hint = "输出目录";
            this.btnSelectOutPath.Location = new System.Drawing.Point(266, 212);
            this.btnSelectOutPath.Text = "选择";
            this.btnSelectOutPath.Click += new System.EventHandler(this.btnSelectOutPath_Click);
            this.materialButton1.Location = new System.Drawing.Point(330, 212);
            this.materialButton1.Text = "同源";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            this.btnOpenProjectDir.Location = new System.Drawing.Point(394, 212);
            this.btnOpenProjectDir.Text = "打开";
            this.btnOpenProjectDir.Click += new System.EventHandler(this.btnOpenProjectDir_Click);
            this.materialDivider2.Location = new System.Drawing.Point(14, 256);
            this.materialDivider2.Size = new System.Drawing.Size(380, 1);
            // 
            // 原声
            // 
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Location = new System.Drawing.Point(14, 274);
            this.materialLabel7.Text = "视频原声";
            this.chkRetainMusic.AutoSize = true;
            this.chkRetainMusic.Location = new System.Drawing.Point(100, 264);
            this.chkRetainMusic.Text = "保留原声";
            this.chkRetainMusic.CheckedChanged += new System.EventHandler(this.chkRetainMusic_CheckedChanged);
            this.volSourceValue.Location = new System.Drawing.Point(14, 302);
            this.volSourceValue.Size = new System.Drawing.Size(380, 40);
            this.volSourceValue.Value = 40;
            this.volSourceValue.Text = "40%";
            this.materialDivider3.Location = new System.Drawing.Point(14, 348);
            this.materialDivider3.Size = new System.Drawing.Size(380, 1);
            // 
            // 背景音乐
            // 
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Location = new System.Drawing.Point(14, 366);
            this.materialLabel8.Text = "背景音乐";
            this.txt_MusicFile.Location = new System.Drawing.Point(100, 356);
            this.txt_MusicFile.Size = new System.Drawing.Size(160, 36);
            this.txt_MusicFile.Hint = "背景音乐";
            this.btn_SlectMusicFile.Location = new System.Drawing.Point(266, 356);
            this.btn_SlectMusicFile.Text = "选择";
            this.btn_SlectMusicFile.Click += new System.EventHandler(this.btn_SlectMusicFile_Click);
            this.btnRestMusicFiles.Location = new System.Drawing.Point(330, 356);
            this.btnRestMusicFiles.Text = "重置";
            this.btnRestMusicFiles.Click += new System.EventHandler(this.btnRestMusicFiles_Click);
            this.materialLabel9.AutoSize = true;
            this.materialLabel9.Location = new System.Drawing.Point(14, 410);
            this.materialLabel9.Text = "音乐音量";
            this.volInsertMusicSource.Location = new System.Drawing.Point(100, 400);
            this.volInsertMusicSource.Size = new System.Drawing.Size(294, 40);
            this.volInsertMusicSource.Value = 50;
            this.volInsertMusicSource.Text = "50%";
            this.materialDivider4.Location = new System.Drawing.Point(14, 446);
            this.materialDivider4.Size = new System.Drawing.Size(380, 1);
            // 
            // 片头
            // 
            this.materialLabel12.AutoSize = true;
            this.materialLabel12.Location = new System.Drawing.Point(14, 464);
            this.materialLabel12.Text = "片头视频";
            this.txtFilmBegins.Location = new System.Drawing.Point(100, 454);
            this.txtFilmBegins.Size = new System.Drawing.Size(160, 36);
            this.txtFilmBegins.Hint = "片头视频";
            this.btnFilmBegins.Location = new System.Drawing.Point(266, 454);
            this.btnFilmBegins.Text = "选择";
            this.btnFilmBegins.Click += new System.EventHandler(this.btnFilmBegins_Click);
            this.btnResetFilmBegins.Location = new System.Drawing.Point(330, 454);
            this.btnResetFilmBegins.Text = "重置";
            this.btnResetFilmBegins.Click += new System.EventHandler(this.btnResetFilmBegins_Click);
            // 
            // 片尾
            // 
            this.materialLabel13.AutoSize = true;
            this.materialLabel13.Location = new System.Drawing.Point(14, 508);
            this.materialLabel13.Text = "片尾视频";
            this.btntxtFilmEnd.Location = new System.Drawing.Point(100, 498);
            this.btntxtFilmEnd.Size = new System.Drawing.Size(160, 36);
            this.btntxtFilmEnd.Hint = "片尾视频";
            this.btnFilmEnd.Location = new System.Drawing.Point(266, 498);
            this.btnFilmEnd.Text = "选择";
            this.btnFilmEnd.Click += new System.EventHandler(this.btnFilmEnd_Click);
            this.btnResetFilmEnd.Location = new System.Drawing.Point(330, 498);
            this.btnResetFilmEnd.Text = "重置";
            this.btnResetFilmEnd.Click += new System.EventHandler(this.btnResetFilmEnd_Click);
            // 
            // 字幕
            // 
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.Location = new System.Drawing.Point(14, 552);
            this.materialLabel6.Text = "字幕标题";
            this.chkSkipTitles.AutoSize = true;
            this.chkSkipTitles.Location = new System.Drawing.Point(100, 542);
            this.chkSkipTitles.Text = "跳过标题";
            this.aliyunAudioToSrt1.Location = new System.Drawing.Point(14, 586);
            this.aliyunAudioToSrt1.Size = new System.Drawing.Size(380, 120);
            this.aliyunAudioToSrt1.Name = "aliyunAudioToSrt1";
            // 
            // VideoSynthesis
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VideoSynthesis";
            this.Size = new System.Drawing.Size(1000, 760);
            this.Load += new System.EventHandler(this.VideoSynthesis_Load);
            this.ResumeLayout(false);
        }

        #region 工作线程

        /// <summary>
        /// 工作初始化
        /// </summary>
        void WorkInit(object sender, EventArgs e)
        {
            TryLoadLastSession().Save().TryLoadSrtConfig();

            btnOutToFolder.Enabled = false;
            btnStop.Enabled = true;
            listbox_log.Addlog("开始合成素材.请稍候");
        }
        /// <summary>
        /// 工作事件
        /// </summary>
        void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each run first ends any media processes still running, then synthesizes from the
            // shared FolderFiles list.
            CommonService.Admin.KillProcessMediaTask(); //每次工作前清理进程
            SequentialSynthesis(this.FolderFiles);

        }


        /// <summary>
        /// 消息提示
        /// </summary>
        void Work_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // When IsAutoWorkDone is set, the dated project path under the output folder is passed
            // to the preview method. That method shows something only if the path is an existing
            // file.
            if (CommonService.IsAutoWorkDone)
            {
                listbox_log.Addlog("作业完成.请稍候");
                ShowPrivewVideoFrom(Path.Combine(txtOutPath.Text, "proj_" + DateTime.Now.ToString("yyyyMMdd")));
            }
            else
                listbox_log.Addlog("作业完成.请稍候");

            // Refreshes the export button from the current row count and disables Stop until the
            // next run.
            SetOutPutBtnStatus();
            btnStop.Enabled = false;
        }




        void ReleaseSrtTool()
        {
            this.aliyunAudioToSrt1.Dispose();
        }

        void DisposeSrtTool()
        {
            aliyunAudioToSrt1.Dispose();
        }

        void SaveSession()
        {
            TryLoadLastSession().Save();
        }

        void DisposeAudioToSrt()
        {
            aliyunAudioToSrt1.Dispose();
        }



        /// <summary>
        /// Adds each folder through the same checks as the Add button, then refreshes the export
        /// button once at the end.
        /// </summary>
        void AddFolders(List<string> folders)
        {
            foreach (string folder in folders)
                AddFolderToView(folder);

            SetOutPutBtnStatus();
        }
        #endregion
    }
}
