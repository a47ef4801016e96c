/*
 * Builds green-screen composites: a chosen source clip is copied into a work folder named by its
 * MD5 hash, and a still frame from it is shown on viewPicbox, where the crop box mediaRect can be
 * dragged, nudged by buttons or resized with a slider. Key colour, similarity and transparency are
 * kept as strings and handed to VideoCutter stages. btnDoWork_Click lists the .mp4 files in
 * bgVideoFolder and queues one CreateVideo task per file on a QueueManager, then waits for all of
 * them; isStop only stops further queuing. Each task crops the frame picture with mediaRect, runs
 * ChmodGreenCutMedia on a private copy of the clip and merges the result over its background.
 * souceMedia, copyFile, mediaPic and mediaRect are shared by every task, so a source clip must be
 * selected and the box sized before a test or batch run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.FFmpeg;
using TikTokHelper.MyForms.UC;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.V2.Classes.Base;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.Win32;
using TikTokHelper.Win32.ExtensionMethod;
using static MaterialSkin.Controls.MaterialListView;
using static TikTokHelper.Win32.WinHelper;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoGreenScreenSynthesis : BaseControls
    {
        #region MultiWork 2023-11-13

        /// <summary>
        /// Created fresh at the start of every batch run; StopWork reaches it with a
        /// null-conditional call because it stays null until the first batch.
        /// </summary>
        QueueManager taskManager;
        #endregion

        #region 字幕 2024-03-07
        /// <summary>
        /// When true, bgVideoTask asks callOne for a subtitle file and passes its copy to
        /// ModifyOverlayMp4; when false an empty subtitle name is passed instead.
        /// </summary>
        private bool AutoAddSrt;
        private string SrtLocation;
        private string SrtColor;
        private string SrtForceStyle;
        private string srtFileDir;
        #endregion


        #region 单例模式      
        /// <summary>
        /// Builds the control on the first call and returns that same instance on every later call;
        /// the public constructor can still create separate instances.
        /// </summary>
        public static VideoGreenScreenSynthesis SingleInstance()
        {
            if (null == _instance)
            {
                _instance = new VideoGreenScreenSynthesis();
            }
            return _instance;
        }
        private static VideoGreenScreenSynthesis _instance;
        #endregion

        #region 变量集合
        /// <summary>
        /// After a source is selected this holds the hashed copy under Config.workPath, not the
        /// user's file, and btnTestCompose_Click writes its result over it.
        /// </summary>
        string souceMedia; //原始视频
        double duration; //原始视频的时长
        /// <summary>
        /// Path Config.workPath/&lt;md5&gt;&lt;ext&gt;/&lt;md5&gt;&lt;ext&gt;; every batch task
        /// copies the clip from here, so any change to this file reaches all later tasks.
        /// </summary>
        string copyFile; //复制的临时文件
        /// <summary>
        /// The extracted frame picture; CreateVideo crops it with mediaRect and takes its extension
        /// for the cropped output name.
        /// </summary>
        string mediaPic;//切出来的视频截图



        string templateSource;//模版原视频
        /// <summary>
        /// These three strings go to ChangeGreenScreenColorAndUpBrightness unchanged, so they must
        /// already be in the text form that method expects.
        /// </summary>
        string likeColorValue;//参数例如24,
        string transparentValue;//参数例如0.5
        string GreenScreenColor;//绿幕颜色
       
        /// <summary>
        /// Background passed to ModifyAudio by the test-compose button.
        /// </summary>
        string bgVideo; //背景视频
        /// <summary>
        /// Must name an existing folder before a batch starts; btnDoWork_Click checks this and
        /// re-enables its button when it does not.
        /// </summary>
        string bgVideoFolder;//背景视频文件夹
        string[] templateFilesList; //随机文件 用于一个模版文件夹每个视频匹配一个随机文件 若文件不够就轮询

        /// <summary>
        /// Maps each background path to its size; the key becomes CreateVideo's bgFile and the
        /// value its fileSize.
        /// </summary>
        Dictionary<string, long> bgVideoFiles;//文件和大小形成的集合体
        /// <summary>
        /// Read only in the queuing loop before each task is added, so tasks already handed to
        /// taskManager are not affected by it.
        /// </summary>
        bool isStop = false;
        #endregion

        #region 界面控件
        private System.ComponentModel.BackgroundWorker workerCutPic;
        /// <summary>
        /// Preview canvas; it is resized to the frame's pixel size, so its client coordinates
        /// double as image pixel coordinates for mediaRect.
        /// </summary>
        private System.Windows.Forms.PictureBox viewPicbox;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the extracted picture and shares the drag handlers of viewPicbox, so dragging here
        /// also moves mediaRect.
        /// </summary>
        private TikTokHelper.MyForms.UC.CutImageBox pictureBox1;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox listBox_Log;
        private MaterialSkin.Controls.MaterialProgressBar metroProgressBar_All;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialRadioButton vMirrorFlip;
        private MaterialSkin.Controls.MaterialRadioButton hMirrorFlip;
        private MaterialSkin.Controls.MaterialRadioButton NoneMirrorFlip;
        private MaterialSkin.Controls.MaterialButton btnSelectOutputDir;
        private MaterialSkin.Controls.MaterialButton btnSelectMuiscPath;
        private MaterialSkin.Controls.MaterialTextBox2 txtOutpuDir;
        private MaterialSkin.Controls.MaterialTextBox2 txtMusicPath;
        private MaterialSkin.Controls.MaterialSlider metroTrackBar1;
        private MaterialSkin.Controls.MaterialButton btnMoveRight;
        private MaterialSkin.Controls.MaterialButton btnMoveLeft;
        private MaterialSkin.Controls.MaterialButton btnMoveDown;
        private MaterialSkin.Controls.MaterialButton btnMoveUp;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialButton btnGetCutPic;
        private MaterialSkin.Controls.MaterialButton btnSelectTemplate;
        private MaterialSkin.Controls.MaterialButton btnSelectMediaFile;
        private MaterialSkin.Controls.MaterialButton btnTestCompose;
        private MaterialSkin.Controls.MaterialButton btnDoWork;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox_Template;
        private MaterialSkin.Controls.MaterialSlider volInsertMusicSource;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialSlider volVideo;
        private MaterialSkin.Controls.MaterialSlider volVideoTemplate;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private System.Windows.Forms.Label labGreenScreenColor;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialTextBox2 txtLikeColorValue;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private MaterialSkin.Controls.MaterialTextBox2 txtTransparentValue;
        private MaterialSkin.Controls.MaterialLabel materialLabel9;
        private MaterialSkin.Controls.MaterialButton btnTransparentValueMinus;
        private MaterialSkin.Controls.MaterialButton btnTransparentValueAdd;
        private MaterialSkin.Controls.MaterialButton btnColorValueMinus;
        private MaterialSkin.Controls.MaterialButton btnColorValueAdd;
        private MaterialSkin.Controls.MaterialButton btnSetDefaultValue;
        private MaterialSkin.Controls.MaterialLabel labBgVideoCount;
        private TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt aliyunAudioToSrt1;
        #endregion

        public VideoGreenScreenSynthesis()
        {
            // Event wiring must follow InitializeComponent, because the controls being hooked are
            // created there.
            InitializeComponent();
           
            this.Load += VideoTemplateSynthesis_Load;
            this.VisibleChanged += VideoTemplateSynthesis_VisibleChanged;
            //截图画布
            viewPicbox.MouseWheel += ViewPicbox_MouseWheel;
            viewPicbox.Paint += ViewPicbox_Paint;
            // SetMoveDrap attaches the MouseDown, MouseMove and MouseUp handlers that move
            // mediaRect on the canvas.
            SetMoveDrap(viewPicbox);
           
            //截取的图片框
            this.pictureBox1.MouseUp += viewBox__MouseUp;
            // The shared handlers read e.Location relative to pictureBox1 but clamp mediaRect
            // against the size of viewPicbox, so both controls drive the same rectangle.
            this.pictureBox1.MouseMove += viewBox_MouseMove;
            this.pictureBox1.MouseDown += viewBox_MouseDown;
           
        }

        #region 初始化   
        /// <summary>
        /// Shows the saved green colour picture if it exists, then enables the main card only when
        /// all six ChromeCookies values are non-empty; otherwise it disables the card, switches to
        /// the grey icon, resets the log with a warning and returns.
        /// </summary>
        private void VideoTemplateSynthesis_Load(object sender, EventArgs e)
        {
            // Image.FromFile keeps the file open for as long as the image lives.
            if (File.Exists(Config.greenColorImgPath))
                this.pictureBox1.Image = Image.FromFile(Config.greenColorImgPath);


            if (!string.IsNullOrEmpty(ChromeCookies.CookiesLgcCsdn) &&
                !string.IsNullOrEmpty(ChromeCookies.CookiesLgcBaiduFile) &&
                !string.IsNullOrEmpty(ChromeCookies.CookiesLgcGitHub) &&
                !string.IsNullOrEmpty(ChromeCookies.CookiesLgcTikTok) &&
                !string.IsNullOrEmpty(ChromeCookies.CookiesLgcHuoshan) &&
                !string.IsNullOrEmpty(ChromeCookies.CookiesLgcDouyin))
            {
                this.materialCard1.Enabled = true;
                // ParentForm is null while the control is not yet placed on a form, so the icon
                // change is skipped in that case.
                if (this.ParentForm != null)
                    this.ParentForm.Icon = Properties.Resources.favicon;
                AppendLog($"{Helper.FormHelper.Boss302Name}欢迎你，老板！请老板选相关功能使用🍉吧🍉");
            }
            else
            {
                if (this.ParentForm != null)
                    this.ParentForm.Icon = Properties.Resources.GreyIcon2;
                this.materialCard1.Enabled = false;
                ResetLog("警告：老板请先点击《账号信息》菜单扫描授权各平台账号!!!");
                return;
            }
        }
        #endregion

        #region 选择原始视频

        /// <summary>
        /// 选择原始视频 带截图画布装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnSelectMediaFile_Click(object sender, EventArgs e)
        {
            // Timing covers the dialog, hashing, copying and frame extraction; a cancelled dialog
            // still logs an elapsed time.
            Stopwatch stopwatch = new();
            //计算方法用时
            stopwatch.Start();

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Config.curRuningDir;
            dialog.Multiselect = false;
            dialog.Title = "请选择需要处理的视频";
            dialog.Filter = "*.mp4,*.mkv|*.mp4;*.mkv";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var mediaFile = dialog.FileName;
                //取事实MD5作为文件名
                using var fs = new FileStream(mediaFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Hashing the contents makes the same clip always land in the same folder; a clip
                // with hash H and extension .mp4 goes to workPath/H.mp4/H.mp4, with its frames
                // under workPath/H.mp4/pic.
                var md5Str = fs.GetMD5HashFromFile();
                var extName = Path.GetExtension(mediaFile);
                var toFileName = $"{md5Str}{extName}";
                //目录改名
                var toDir = Path.Combine(Config.workPath, toFileName);
                if (!Directory.Exists(toDir))
                    Directory.CreateDirectory(toDir);
                //拷贝文件改名
                copyFile = Path.Combine(toDir, toFileName);
                var toPicDir = Path.Combine(toDir, "pic");

                if (!Directory.Exists(toPicDir))
                    Directory.CreateDirectory(toPicDir);
                // The output box is set to the hash folder, which is where CutPic later writes its
                // picture.
                this.txtOutpuDir.Text = toDir;
                // An older copy is deleted first because File.Copy without the overwrite flag
                // throws when the target already exists.
                if (File.Exists(copyFile))
                {
                    AppendLog($"{copyFile} 路径下有文件 删除");
                    File.Delete(copyFile);
                }
                AppendLog($"复制{mediaFile} = {copyFile}");
                File.Copy(mediaFile, copyFile);

                this.txtMusicPath.Text = copyFile;
                // From here on souceMedia and copyFile name the same file.
                this.souceMedia = copyFile;
                //获取视频时长信息
                var result = TKUtils.GetVideoDurationInfo(souceMedia);
                duration = result.duration;
                AppendLog($"$ 复制成功 获得视频信息时长{result.ToJson()}");

                //视频获取截层图
                var cutPic = await ChmodGreenCutPngGetInfo(this.souceMedia, toPicDir);
                // Success needs both a Completed status and CommandOutput naming a file that
                // exists; anything else is logged and the canvas keeps its old picture.
                if (cutPic.Status == ConversionStatus.Completed && File.Exists(cutPic.CommandOutput))
                {
                    mediaPic = cutPic.CommandOutput;
                    Image resultImage;
                    using (var loadedImage = Image.FromFile(mediaPic))
                        resultImage = new Bitmap(loadedImage);
                    var oldImage = this.viewPicbox.Image;
                    this.viewPicbox.Image = resultImage;
                    oldImage?.Dispose();
                    // Sizing the canvas to the image keeps mouse positions equal to pixel
                    // positions, which CreateVideo relies on when it crops mediaPic with
                    // mediaRect.
                    this.viewPicbox.Width = resultImage.Width;
                    this.viewPicbox.Height = resultImage.Height;
                    this.viewPicbox.RefreshEx();
                }
                else
                {
                    AppendLog($"*错误*视频截图失败{cutPic.CommandOutput}");
                }
            }
            stopwatch.Stop();
            AppendLog($"▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶源视频解析生成成功，总用时" + stopwatch.Elapsed);
        }

        /// <summary>
        /// 选择原始模版视频 不带截图画布装载2024-03-19
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectTemplate_Click(object sender, EventArgs e)
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Config.curRuningDir;
            dialog.Multiselect = false;
            dialog.Title = "请选择需要处理的模版视频";
            dialog.Filter = "*.mp4,*.mkv|*.mp4;*.mkv";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //拷贝文件 到画布
                var templateFile = dialog.FileName;
               

                //取事实MD5作为文件名
                using var fs = new FileStream(templateFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                var md5Str = fs.GetMD5HashFromFile();
                var extName = Path.GetExtension(templateFile);
                // Same hashing scheme as the source clip: the folder and the copy are both named
                // <md5><ext> under Config.workPath.
                var toFileName = $"{md5Str}{extName}";

                //目录改名
                var toDir = Path.Combine(Config.workPath, toFileName);
                if (!Directory.Exists(toDir))
                    Directory.CreateDirectory(toDir);
                //拷贝文件改名
                var templateCopyFile = Path.Combine(toDir, toFileName);
                if (File.Exists(templateCopyFile))
                {
                    AppendLog($"{templateCopyFile} 路径下有文件 删除");
                    File.Delete(templateCopyFile);
                }
                AppendLog($"复制{templateFile} = {templateCopyFile}");
                // templateSource is set before the copy runs, so it already names the target path
                // if File.Copy throws.
                this.templateSource = templateCopyFile;
                this.bgVideo = templateCopyFile;
                this.bgVideoFolder = Path.GetDirectoryName(templateFile);
                File.Copy(templateFile, templateCopyFile);
                AppendLog($"复制成功{templateCopyFile}");

                // The duration is read from souceMedia, the selected source clip, so this call
                // expects a source clip to have been chosen first.
                var result = TKUtils.GetVideoDurationInfo(this.souceMedia);
                var seconds = result.totalSeconds;
               
                // Resets the template volume slider to 0 whenever a new template is loaded.
                volVideoTemplate.Value = 0;
            }
        }
        #endregion

        #region 设置背景视频

        /// <summary>
        /// 绿幕视频 已弃用
        /// </summary>
        private void BlurVideo()
        {

        }
        #endregion

        #region 获取首张截图显示在相关界面
        private void btnGetCutPic_Click(object sender, EventArgs e)
        {
            // Extracts a fresh frame into the current output folder and shows it in pictureBox1.
            CutPic();         
        }
        #endregion

        #region 拖动原始视频截图画布事件
        /// <summary>
        /// 设置拖拽事件 视频截图画布框
        /// </summary>
        /// <param name="viewPicbox"></param>
        private void SetMoveDrap(PictureBox viewPicbox)
        {
            viewPicbox.MouseDown += viewBox_MouseDown;
            viewPicbox.MouseUp += viewBox__MouseUp;
            viewPicbox.MouseMove += viewBox_MouseMove;

        }
        #endregion

        #region 手动拖绿色区域框
        /// <summary>
        /// Starts at 0 because it is never set; only the mouse wheel changes it, and it only scales
        /// the pen width used in ViewPicbox_Paint.
        /// </summary>
        float viewScale;//画布和图片的缩放比，调试用，一般为1
        /// <summary>
        /// Fixed 200 by 300 box at the origin, drawn in aqua; the slider handler derives
        /// mediaRect's size from its width and height.
        /// </summary>
        System.Drawing.Rectangle mergeRectangle = new System.Drawing.Rectangle(0, 0, 200, 300);
        /// <summary>
        /// 取截图区域
        /// </summary>
        private System.Drawing.Rectangle mediaRect;
        /// <summary>
        /// 图片拖动
        /// </summary>
        int xPos, yPos;
        /// <summary>
        /// True from a MouseDown inside mediaRect until the next MouseUp; MouseMove moves the box
        /// only while it is set.
        /// </summary>
        bool MoveFlag;


        /// <summary>
        /// 滚动鼠标对原始视频截图画布缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewPicbox_MouseWheel(object sender, MouseEventArgs e)
        {
            float fpic;
            if (viewPicbox.Image != null)
            {
                // Step per wheel notch is image height over canvas height over 10; since the
                // canvas is sized to the image this is normally 0.1, e.g. 720 / 720 / 10.
                fpic = (float)viewPicbox.Image.Height / viewPicbox.Height / 10;
                // A zero Delta changes nothing but still triggers a repaint.
                if (e.Delta > 0)
                {
                    viewScale = viewScale + fpic;

                }
                else if (e.Delta < 0)
                {
                    viewScale = viewScale - fpic;
                }
                viewPicbox.RefreshEx();
            }
        }




        /// <summary>
        /// 绘制原始视频截图蒙层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewPicbox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Pen width is 3 * viewScale rounded by Convert.ToInt32, which rounds halves to even:
            // viewScale 0.5 gives 1.5, which becomes 2.
            g.DrawRectangle(new Pen(Brushes.Red, Convert.ToInt32(3 * viewScale)), mediaRect);
            g.DrawRectangle(new Pen(Brushes.Aqua, Convert.ToInt32(3 * viewScale)), mergeRectangle);
        }

        /// <summary>
        /// 原始视频截图区域进入边界获得边界外部的区域
        /// </summary>
        /// <param name="e"></param>
        private void viewBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when the press is inside mediaRect and a frame is loaded.
            if (mediaRect.Contains(e.Location) && viewPicbox.Image != null)
            {

                MoveFlag = true;
                xPos = e.X;
                yPos = e.Y;


            }
        }

        /// <summary>
        /// 释放原始视频截图区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewBox__MouseUp(object sender, MouseEventArgs e)
        {
            // Any release ends the drag, wherever the pointer is.
            MoveFlag = false;
        }

        /// <summary>
        /// 移动原始视频截图区域
        /// </summary>
        /// <param name="e"></param>
        private void viewBox_MouseMove(object sender, MouseEventArgs e)
        {

            if (MoveFlag)
            {

                Point nowPoint = e.Location;

                // The new position is the pointer position minus the press position, then clamped
                // to the canvas below.
                mediaRect.X = nowPoint.X - xPos;
                mediaRect.Y = nowPoint.Y - yPos;

                // Left and top clamps run before right and bottom, so a box larger than the canvas
                // ends up at a negative position: canvas width 100 and box width 150 give X = -50.
                if (mediaRect.X < 0)
                {

                    mediaRect.X = 0;

                }
                if (mediaRect.X > viewPicbox.Width - mediaRect.Width)
                {
                    mediaRect.X = viewPicbox.Width - mediaRect.Width;
                }
                if (mediaRect.Y < 0)
                {

                    mediaRect.Y = 0;

                }
                if (mediaRect.Y > viewPicbox.Height - mediaRect.Height)
                {
                    mediaRect.Y = viewPicbox.Height - mediaRect.Height;
                }
                viewPicbox.RefreshEx();

            }
        }
        #endregion



        #region 前期手动选择拖拽绿色区域进行视频截图为png返回到指定路径属性
        /// <summary>
        /// 合并视频 传入背景视频 原始视频 输出路径 返回
        /// </summary>
        /// <param name="bgVideo"></param>
        /// <param name="source"></param>
        /// <param name="outpath"></param>
        private string MergeVideo(string bgVideo, string source, string outpath)
        {
            // Passes straight through to ChmodGreenCutPng and returns its status string;
            // CreateVideo treats only "Completed" as success.
            return ChmodGreenCutPng(bgVideo, source, outpath);
        }

        private async void CutPic()
        {
            // The picture goes into whatever folder the output box names, which selecting a source
            // sets to the hash folder.
            var cutPic = await ChmodGreenCutPngGetInfo(this.souceMedia, this.txtOutpuDir.Text);

            // A Running status returns without logging, and any other non-Completed status also
            // ends the method silently.
            if (cutPic.Status == ConversionStatus.Running)
                return;
            if (cutPic.Status == ConversionStatus.Completed)
            {

                AppendLog(cutPic.CommandOutput);
                AppendLog($"获得截图成功 {cutPic.CommandOutput}");
                if (File.Exists(cutPic.CommandOutput))
                {
                    // The picture is read through a stream opened with shared read, not through
                    // Image.FromFile.
                    using var fileStream = new FileStream(cutPic.CommandOutput, FileMode.Open, FileAccess.Read, FileShare.Read);
                    using var streamImage = Image.FromStream(fileStream);
                    this.pictureBox1.Image = new Bitmap(streamImage);
                }
            }
        }

        /// <summary>
        /// 获取音乐文件
        /// </summary>
        public string GetMusicFile()
        {
            // Resolves a music path from the two combo boxes through MusicFileDic: the first box
            // is matched against keys, the second against values, and the result is curRuningDir
            // plus the matched key or keys.
            string iphoneMusicFile = "";
            var musicTyle = this.zmqComboBox1.Text;
            var musicTyle2 = this.zmqComboBox2.Text;
            // FirstOrDefault on a dictionary returns a default KeyValuePair whose Key is null,
            // which is why no match is detected by a null Key.
            var dicMusicTyle = TikTokHelper.V2.Helper.DictonaryConstHelper.MusicFileDic.FirstOrDefault(s => s.Key == musicTyle);

            if (dicMusicTyle.Key == null)
            {
                // With no match for the first box the output folder text is returned in place of a
                // music file.
                iphoneMusicFile = this.txtOutpuDir.Text;
            }
            else
            {
                var dicMediaNameTyle = TikTokHelper.V2.Helper.DictonaryConstHelper.MusicFileDic.FirstOrDefault(s => s.Value == musicTyle2);
                if (dicMediaNameTyle.Key == null)
                {
                    // A first-box match without a second-box match gives curRuningDir/<key1> and
                    // skips the folder lookup.
                    iphoneMusicFile = Path.Combine(Config.curRuningDir, dicMusicTyle.Key);
                }
                else
                {
                    iphoneMusicFile = Path.Combine(Config.curRuningDir, dicMusicTyle.Key, dicMediaNameTyle.Key);
                    // Music for the pair is kept under the documents folder in a subfolder named
                    // after both keys; the folder is created so the lookup never fails on a
                    // missing path.
                    var videoDir = $"{Config.MyDocmentPath}\\媒体识别\\{dicMusicTyle.Key}\\{dicMediaNameTyle.Key}";

                    if (!Directory.Exists(videoDir))
                        Directory.CreateDirectory(videoDir);
                    var randomFiles = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetFiles(videoDir, new string[] { ".mp3" });
                    // With no .mp3 there the user picks files to import into that folder;
                    // cancelling returns an empty string, and after importing, the pair path is
                    // returned without choosing a file.
                    if (!randomFiles.Any())//找不到到音乐只能重新选择拷贝到文件夹
                    {
                        //在选择前推荐导入至文件夹
                        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                        dialog.InitialDirectory = Config.curRuningDir;
                        dialog.Multiselect = true;
                        dialog.Title = "请选择介质文件";
                        dialog.Filter = "*.mp3|*.mp3";
                        var dialogRes = dialog.ShowDialog();
                        if (dialogRes == DialogResult.Cancel)
                        {
                            Console.WriteLine("There is no txt file selected!");
                            return "";
                        }
                        //拷贝相应文件至文件夹 
                        foreach (var file in dialog.FileNames)
                        {
                            var toDir = Path.Combine(videoDir, Path.GetFileName(file));
                            File.Copy(file, toDir);
                        }
                    }
                    else
                    {
                        var file = GetRandomFile(videoDir);
                        // A random .mp3 is copied to curRuningDir/source<ext> and shown in the
                        // music box, while the returned value stays the curRuningDir pair path.
                        var newFile = Path.Combine(Config.curRuningDir, $"source{Path.GetExtension(file)}");
                        AppendLog($"复制{file}到软件根目录{newFile}");
                        File.Copy(file, newFile, true);
                        txtMusicPath.Text = newFile;
                    }
                }
            }
            return iphoneMusicFile;
        }

        /// <summary>
        /// 传入目录 返回随机文件
        /// </summary> 
        public string GetRandomFile(string path)
        {
            var randFile = "";
            // Ordering by a new Guid per item shuffles the list; FirstOrDefault returns null when
            // the folder holds no .mp3.
            randFile = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetFiles(path, new string[] { ".mp3" }).OrderBy(s => Guid.NewGuid()).FirstOrDefault();
            return randFile;
        }
        #endregion

        #region Z轴移动截图框位置
        /// <summary>
        /// 视频截图画布向上移动截图拖拽框的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Each click moves the box one pixel, and only while CanMove allows it.
            MovePicView(MoveLocation.Up);
        }


        /// <summary>
        /// 视频截图画布向下移动截图拖拽框的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MovePicView(MoveLocation.Down);
        }
        /// <summary>
        /// 向左移动截图框位置 2023-11-11 已转场绿幕
        /// </summary> 
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            MovePicView(MoveLocation.Left);
        }
        /// <summary> 
        /// 向右移动截图框位置 2023-11-11 已转场绿幕
        /// </summary>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            MovePicView(MoveLocation.Right);
        }
        enum MoveLocation
        {
            Up,
            Down,
            Left,
            Right
        }
        /// <summary>
        /// Moves mediaRect one pixel in the given direction when CanMove allows it, then repaints;
        /// an undefined enum value throws.
        /// </summary>
        private void MovePicView(MoveLocation location)
        {
            switch (location)
            {
                case MoveLocation.Up:
                    //纵向滑动 y轴边界是上边界 image高大于pvica高度
                    if (CanMove(MoveLocation.Up))
                    {
                        mediaRect.Y -= 1;
                    }

                    break;
                case MoveLocation.Down:
                    //纵向滑动 y轴边界是下边界 image高大于pvica高度
                    if (CanMove(MoveLocation.Down))
                    {
                        mediaRect.Y += 1;
                    }
                    break;
                case MoveLocation.Left:
                    //横向滑动 x轴边界是左边界 image宽大于pvica宽度
                    if (CanMove(MoveLocation.Left))
                    {
                        mediaRect.X -= 1;
                    }
                    break;
                case MoveLocation.Right:
                    //横向滑动 x轴边界是右边界 image宽大于pvica宽度
                    if (CanMove(MoveLocation.Right))
                    {
                        mediaRect.X += 1;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(location), location, null);
            }

            viewPicbox.RefreshEx();
        }

        /// <summary>
        /// Boundaries are the canvas edges: with a canvas 1024 wide and a box 150 wide, Right is
        /// allowed while X is below 874 and Left while X is above 0.
        /// </summary>
        private bool CanMove(MoveLocation location)
        {
            var result = false;
            switch (location)
            {
                case MoveLocation.Up:
                    result = mediaRect.Y > 0;
                    break;
                case MoveLocation.Down:
                    result = mediaRect.Y < viewPicbox.Height - mediaRect.Height;
                    break;
                case MoveLocation.Left:
                    result = mediaRect.X > 0;
                    break;
                case MoveLocation.Right:
                    result = mediaRect.X < viewPicbox.Width - mediaRect.Width;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(location), location, null);
            }
            return result;
        }
        #endregion
        #region 滑动修改截图框宽度和高度 1024,578
        /// <summary>
        /// 通过滑动Track框调整截图宽度和高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroTrackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            // Both sides shrink by the same slider value, so the aspect ratio changes: a value of
            // 100 gives 100 by 200; it runs on MouseUp only, not while dragging.
            mediaRect.Width = mergeRectangle.Width - this.metroTrackBar1.Value;
            mediaRect.Height = mergeRectangle.Height - this.metroTrackBar1.Value;
            this.viewPicbox.RefreshEx();
        }
        #endregion

        #region 选择输出目录
        private void btnSelectOutputDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The existence check guards against a path that vanished after the dialog closed.
                if (Directory.Exists(dialog.SelectedPath))
                {
                    this.txtOutpuDir.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnSelectMuiscPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var file = dialog.FileName;
                using var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                var md5Str = fs.GetMD5HashFromFile();
                var extName = Path.GetExtension(file);
                var toFileName = $"{md5Str}{extName}";

                // The music copy follows the hash scheme under curRuningDir\media\music, and
                // unlike the clip copies it overwrites an existing file.
                var toDir = $"{Config.curRuningDir}\\media\\music\\{toFileName}";
                if (!Directory.Exists(toDir))
                    Directory.CreateDirectory(toDir);


                var value = $"{toDir}\\{toFileName}";

                File.Copy(file, value, true);
                txtMusicPath.Text = value;
                AppendLog($"{file}复制{value}");
            }
        }
        #endregion

        #region 测试合成视频
        /// <summary>
        /// 测试合成视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnTestCompose_Click(object sender, EventArgs e)
        {
            #region 参数验证
            // The button stays disabled until the awaited audio step returns, so a second test
            // cannot start on top of the first.
            btnTestCompose.Enabled = false;

            Stopwatch stopwatch = new();
            stopwatch.Start();
            #endregion
            AppendLog($"视频源{this.souceMedia}");
            var result = TKUtils.GetVideoDurationInfo(this.souceMedia);
            duration = result.duration;
            AppendLog($"✔ 正在计算临时视频总时长{result.totalSeconds}");

            // The result is written next to souceMedia under a new GUID name, so it never collides
            // with the clip it is made from.
            var newOutput = Path.Combine(Path.GetDirectoryName(this.souceMedia), $"{Guid.NewGuid().ToString()}.mp4");
            bool reachedEnd = false;
            // Slider values are passed as strings for the source volume and the inserted music
            // volume, together with the bgVideo path.
            await ModifyAudio(this.souceMedia, this.volVideo.Value.ToString(),
                this.volInsertMusicSource.Value.ToString(),
                bgVideo, newOutput, ctx =>
                {
                    AppendLog($"{ctx.CommandOutput}");
                }, (ctx, index) =>
                {

                    AppendLog($"ffmpeg执行进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");
                    //总时长
                    this.metroProgressBar_All.BarMaximum = (int)ctx.Duration.TotalSeconds;
                    //已执行时长
                    this.metroProgressBar_All.BarValue = (int)ctx.Current.TotalSeconds;
                    if (metroProgressBar_All.BarValue == metroProgressBar_All.BarMaximum)
                    {
                        reachedEnd = true;
                    }
                });

            if (reachedEnd)
            {
                AppendLog($"ffmpeg执行进度：{copyFile}拷贝{newOutput}覆盖{copyFile}");
                // Overwrites souceMedia, which is the same file as copyFile, so every
                // batch task started afterwards copies the adjusted clip.
                File.Copy(newOutput, this.souceMedia, true);

                stopwatch.Stop();
                AppendLog($"处理视频完成|" + stopwatch.Elapsed);
            }

            AppendLog("成功 合成视频 转移新文件");

            btnTestCompose.Enabled = true;

        }

        #endregion

        #region 执行批量任务
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The Stop button is enabled again only in the finally block of btnDoWork_Click.
            btnStop.Enabled = false;
            StopWork();
        }

        private void StopWork()
        {
            //终止线程
            taskManager?.StopAtomically();
            // Sets the flag after asking the manager to stop, so the queuing loop also breaks on
            // its next pass.
            isStop = true;

            MessageBox.Show($"正在终止任务", "终止任务");
        }
        private async void btnDoWork_Click(object sender, EventArgs e)
        {
            btnDoWork.Enabled = false;
            // The flag is cleared at the start so a stop from an earlier run does not end this one
            // at once.
            isStop = false;

            //1、对背景视频做筛选 可能是0kb的无法播放文件
            if (!Directory.Exists(this.bgVideoFolder))
            {
                MessageBox.Show($"{this.bgVideoFolder}不存在");
                btnDoWork.Enabled = true;
                return;
            }

            // The slider's Maximum is used only in the preview dialog title.
            double totalMinute = this.volInsertMusicSource.Maximum;
            TikTokHelper.V2.Forms.Video.VideoPreview vp = new(filePath: txtOutpuDir.Text.Trim())
            {
                Title = $"阻塞播放...请在{totalMinute}分钟内完成所有工作后手动关闭"
            };
            // ShowDialog is modal, so the batch does not start until the preview window is closed.
            vp.ShowDialog();

            this.bgVideoFiles = new();

            // The list is taken after the preview closes, so files added to the folder meanwhile
            // are included.
            this.bgVideoFiles = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetFilesByDicSort(this.bgVideoFolder, new string[] { ".mp4" });
            //加载列表
            try
            {
                taskManager = new();

                int cc = bgVideoFiles.Count;
                int number = 0;
                foreach (var item in this.bgVideoFiles.ToList())
                {
                    if (isStop)
                        break;
                    number++;
                    // Copying the counter into a local gives each lambda its own value, numbering
                    // the tasks 1 to n; capturing number directly would share one changing
                    // variable.
                    int index = number;

                    // The bar tracks queuing, not completion, so it is full once all tasks are
                    // queued.
                    this.metroProgressBar_All.BarMaximum = cc;
                    this.metroProgressBar_All.BarValue = index;

                    // The Task is created unstarted and handed to taskManager, which starts it.
                    taskManager.AddTask(new Task(() =>
                    {
                        CreateVideo(item.Key, item.Value, index);
                    }));

                }

                // 等待所有任务完成
                await Task.Run(() => taskManager.WaitAll());

                var backgroundList = "";
                foreach (var item in this.bgVideoFiles.ToList())
                {
                    backgroundList += $"{item.Key}|{item.Value}\r\n";
                }

                AppendLog($"所有任务完成./l/{backgroundList}" + "\r\n");

            }
            finally
            {
                btnDoWork.Enabled = true;
                btnStop.Enabled = true;
                // Runs in finally, so the message also appears after a stop or an exception.
                MessageBox.Show($"所有任务已经完成");
            }
        }

        /// <summary>
        /// 创建视频
        /// </summary>
        /// <param name="bgFile">文件名</param>
        /// <param name="index">执行次数</param>
        private void CreateVideo(string bgFile, long fileSize, int index)
        {
            // Each task gets its own temporary folder with index, date and a GUID, so tasks
            // running at the same time never share files.
            var videoFolder = $"{Config.aiMaterial}\\test\\{index}{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{Guid.NewGuid()}";
            //转移结果目录
            var videoFolderSuccessDir = Path.Combine(Config.aiMaterial, $"test1");
            if (!Directory.Exists(videoFolderSuccessDir))
                Directory.CreateDirectory(videoFolderSuccessDir);
            // Outputs are named by task index in the shared test1 folder, e.g. the third
            // background becomes test1/3.mp4.
            var successOutput = $"{videoFolderSuccessDir}/{index}.mp4";
            if (File.Exists(successOutput))
            {
                // With the agora style an existing output is deleted and remade; with any other
                // style that background is skipped.
                if (UI_Style == UseUIStyle.agora)
                    File.Delete(successOutput);
                else
                    return;
            }
            //1、复制一个文件到aiMaterial目录下
            var tempFile = $"{videoFolder}/{Path.GetFileName(this.copyFile)}";
            AppendLog($"第{index}次执行 临时文件{tempFile}");
            if (!Directory.Exists(videoFolder))
                Directory.CreateDirectory(videoFolder);
            // The temporary copy keeps the per-task cut from touching copyFile, which other tasks
            // read at the same time.
            File.Copy(this.copyFile, tempFile);
            //2、对临时文件做ffmpeg剪辑mediaPath覆盖 每次创建一个新的文件
            var extName = Path.GetExtension(this.mediaPic);
            var height = this.CpuWithOrHeight.Value;

            var diRed = Directory.CreateDirectory($"{videoFolder}/pic");
            //3、获取截取区域的坐标
            var newFilePath = $"{diRed.FullName}/200X{this.CpuWithOrHeight.Value}{extName}";
            var x = mediaRect.X; //X
            var y = mediaRect.Y; //Y
            var width = mediaRect.Width; //裁剪后宽度和高度
            var height1 = mediaRect.Height;
            AppendLog($"第{index}次执行 拷贝图文件到{videoFolder}/pic里");
            // mediaRect is passed as the trim box in canvas coordinates, which match mediaPic's
            // pixels because the canvas was sized to the image; CpuWithOrHeight is passed as the
            // new height.
            WinHelper.ChmodPictureInfo(mediaPic, newFilePath, newHeight: this.CpuWithOrHeight.Value,
                trimLeft: x, trimTop: y, trimWidth: width, trimHeight: height1);
            AppendLog($"第{index}次执行 裁剪图文件到{newFilePath}里成功 碎片文件{tempFile}");
            //4、转移到文件里的名称
            var mediaPath = $"{videoFolder}/source{Path.GetExtension(this.copyFile)}";
            var cp = ChmodGreenCutMedia(tempFile, mediaPath);
            // The temporary copy is deleted only on Completed; the merge below runs whatever the
            // status.
            if (cp.Status == ConversionStatus.Completed)
            {
                File.Delete(tempFile);
                AppendLog($"第{index}次执行 复制视频文件{tempFile}=={mediaPath}，删除临时文件");
            }
            //合成视频
            AppendLog($"第{index}次执行 开始合成临时文件");
            // The merge writes straight to successOutput in test1.
            var cp1 = MergeVideo(bgFile, mediaPath, successOutput);

            if (cp1 == "Completed")
            {
                //合成转移
                var videoDir = $"{videoFolderSuccessDir}";
                if (!Directory.Exists(videoDir))
                    Directory.CreateDirectory(videoDir);

                // The millisecond timestamp keeps the target name apart from earlier runs with the
                // same index, since Directory.Move needs a destination that does not exist.
                Directory.Move(videoFolder, videoFolderSuccessDir + $"\\{index}{DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_fff")}");

                AppendLog($"第{index}次执行 成功执行任务 MERGE=Completed处理临时文件夹{videoFolder}到{videoFolderSuccessDir}");
            }
            else
            {
                AppendLog($"第{index}次执行 任务异常 MERGE={cp1} 删除临时文件夹{videoFolder}");
                // On failure the whole temporary folder is removed recursively.
                Directory.Delete(videoFolder, true);
            }
        }
        #endregion

        /// <summary>
        /// Runs four VideoCutter stages one after another, each with its own key from
        /// GetTaskCycleKey, blocking on each; it returns the final status text, or an empty string
        /// when a step stops it early.
        /// </summary>
        private string bgVideoTask(string bgVideoDir)
        {
            string srtFileName = "";
            //新建视频文件目录
            string videoDir = $"{Config.aiMaterial}/{Guid.NewGuid().ToString()}";
            if (!Directory.Exists(videoDir))
                Directory.CreateDirectory(videoDir);
            // Working copy of the clip with a GUID name, kept inside the task folder.
            string pathTemp = $"{videoDir}/{Guid.NewGuid().ToString()}{Path.GetExtension(this.souceMedia)}";

            //复制文件拷贝到指定文件目录下
            File.Copy(this.copyFile, pathTemp, true);//源文件|源文件覆盖背景文件
            AppendLog($"⚒eg{bgVideoDir}⚒{Path.GetFileName(this.souceMedia)}筛选截取视频视频媒介完成");
            //获取背景视频的时长
            var bgResult = TKUtils.GetVideoDurationInfo(bgVideoDir);
            AppendLog($"⚒eg{bgVideoDir}⚒背景视频总时长{bgResult.totalSeconds}");


            VideoCutter cutter2 = new VideoCutter(this.GetTaskCycleKey(RunOptionsKeysEnum.Jobs1));
            AppendLog("⚒ffmpeg1生成背景视频");
            // First stage: background1.mp4 is produced from the background and the working copy.
            var cp2 = cutter2.ModifyBgMp4(bgVideoDir, pathTemp, "background1.mp4", false,
            (ctx) =>
            {
                AppendLog($"{ctx.CommandOutput}");
            },
            (ctx, index) =>
            {
                AppendLog($"►{bgVideoDir} 进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");

            }).GetAwaiter().GetResult();
            AppendLog($"⚪{bgVideoDir} 处理视频第二阶段");
            //1、原始视频 - 剪切成一段随机时长片段，4k生成视频
            VideoCutter cutter = new VideoCutter(this.GetTaskCycleKey(RunOptionsKeysEnum.Jobs2));
            AppendLog("⚡eg生成前景视频");

            // Second stage: ClipVideo writes emptyWatermark.mp4 into videoDir; its status is only
            // logged.
            var cp = cutter.ClipVideo(bgVideoDir, videoDir, pathTemp, "emptyWatermark.mp4", false,
              (ctx) =>
              {
                  AppendLog($"{ctx.CommandOutput}");
              },
              (ctx, index) =>
              {
                  AppendLog($"►{bgVideoDir} 进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");

              }).GetAwaiter().GetResult();

            AppendLog($"{bgVideoDir} ▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶▶处理视频第三阶段 == {cp.Status}");
            //2、前景视频-处理成指定格式, merge生成成功
            VideoCutter cutter1 = new VideoCutter(this.GetTaskCycleKey(RunOptionsKeysEnum.Jobs3));
            AppendLog("⚡eg生成中间视频");
            /* 1 将bgVideo视频如果有多余的话就剪切 */
            /*2 将前景视频循环几次填充到背景视频*/
            /*3、将源视频缩小，覆盖背景视频*/
            //输出到当前文件下copy
            var mergeSourceOutput = $"{videoDir}/{Path.GetFileName(this.copyFile)}";
            // Third stage merges the background with copyFile itself, not the working copy, into
            // videoDir under copyFile's name.
            var cp1 = cutter1.MergeScreenSynthesis(bgVideoDir, this.copyFile, mergeSourceOutput,
                (ctx) =>
                {
                    AppendLog($"{ctx.CommandOutput}");
                },
                (ctx, index) =>
                {
                    AppendLog($"⚡eg生成前景视频►{bgVideoDir}进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");

                }).GetAwaiter().GetResult();
            /*4、去文件中间文件临时目录视频执行去绿幕+换色*/
            string newCopyPath = "";
            // Only a Completed merge goes on to the key-colour step; any other status logs an
            // error and returns an empty string.
            if (cp1.Status == ConversionStatus.Completed)
            {
                //源文件去水印 覆盖原文件
                newCopyPath = Path.Combine(videoDir, "Copied2.mp4");
                // Applies the key colour, similarity and transparency strings, writing Copied2.mp4
                // in videoDir.
                var recp1 = cutter1.ChangeGreenScreenColorAndUpBrightness(mergeSourceOutput, newCopyPath, this.GreenScreenColor,
                this.likeColorValue,
                this.transparentValue,
                ctx =>
                {
                    AppendLog($"⚡eg生成前景视频{bgVideoDir}进度⚡ {ctx.CommandOutput}");

                },
                (ctx, index) =>
                {
                    AppendLog($"⚡eg生成前景视频{bgVideoDir}进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");
                }).GetAwaiter().GetResult();
            }
            else
            {
                AppendLog($"{bgVideoDir} ⚡eg生成前景视频⚡视频处理出错！");
                return "";
            }
            //5、执行ffmepg生成到指定成品文件目录
            AppendLog($"⚡eg生成成品视频{newCopyPath}");
            //成功转移目录
            var successDir = Path.Combine(Config.bubbling, bgVideoDir.GetHashCode().ToString(), "test1");
            if (!Directory.Exists(successDir))
                Directory.CreateDirectory(successDir);

            //目录下创建新的文件格式
            var successOutput = $"{successDir}{Config.subfix}";
            // An existing result returns an empty string before the subtitle and final stages run.
            if (File.Exists(successOutput))
            {
                return "";
            }
            //2024-03-11 新增字幕后缀
            if (AutoAddSrt)
            {
                srtFileName = callOne(bgVideoDir);
                //必须在工作目录下
                //followBgVideoRootFiles，根据视频路径，获取背景视频文件夹下的字幕文件集合，和视频文件做匹配，相同文件路径的做替换
                string[] exts = { ".srt", ".mp4", ".txt" };
                // An empty subtitle path ends the task early with an empty string.
                if (string.IsNullOrEmpty(srtFileName))
                    return "";
                // FollowMergeFiles collects files related to the subtitle with these extensions;
                // each is copied into videoDir, and a failure on one file is logged without
                // stopping the others.
                var copySrtFiles = SrtHelper.FollowMergeFiles(srtFileName, exts);
                foreach (var file in copySrtFiles)
                {
                    try
                    {
                        string fileName = Path.GetFileName(file);
                        string copyFileName = Path.Combine(videoDir, fileName);
                        File.Delete(copyFileName);
                        File.Copy(file, copyFileName, true);
                    }
                    catch (Exception ex)
                    {
                        AppendLog(ex.Message);
                    }
                }
                if (this.AutoAddSrt)
                {
                    // The subtitle path is pointed at its copy inside videoDir, the folder passed
                    // to ModifyOverlayMp4.
                    srtFileName = Path.Combine(videoDir, Path.GetFileName(srtFileName));
                }
                else
                {
                    srtFileName = "";
                }
            }
            VideoCutter outputCutter = new VideoCutter(this.GetTaskCycleKey(RunOptionsKeysEnum.Jobs4));
            AppendLog($"▶ ffmpeg生成视频到指定成品文件目录{successOutput}");
            // Fourth stage overlays Copied2.mp4 with the optional subtitle and writes the finished
            // video to successOutput.
            var cpOutput = outputCutter.ModifyOverlayMp4(videoDir, newCopyPath, srtFileName, successOutput, false,
                (ctx) =>
                {
                    AppendLog($"▶{videoDir}进度 {ctx.CommandOutput}");

                },
                (ctx, index) =>
                {
                    AppendLog($"▶{videoDir}进度：总时长{ctx.Duration} 已执行时长{ctx.Current}");

                }).GetAwaiter().GetResult();
            //6、有目录则指定转移
            AppendLog($"▶ 任务完成，文件复制{successOutput}");
            if (cpOutput.Status == ConversionStatus.Completed)
            {
                try
                {
                    var files = Config.AllowTypes;
                    string[] removeExts = { ".srt", ".txt" };

                    // Resource extensions are Config.AllowTypes minus .srt and .txt.
                    files = files.Where(s => !removeExts.Contains(s)).ToArray();
                    //资源复制到另外其他目录内，其他目录内有成品视频和资源文件
                    var dir = Directory.GetParent(bgVideoDir).Parent.FullName;
                    //复制源文件到背景视频目录
                    var videoDir1 = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetInterferenceFiles(videoDir, files);
                    bool flag = true;//循环复制所有的资源文件到指定工作目录下 直到没有为止
                    // Each pass lists the matching files in videoDir; for each name that also
                    // exists in dir, the file in dir replaces any file at Path.Combine(bgVideoDir,
                    // name); the loop ends after one pass, or at once when the listing is empty.
                    while (flag)
                    {
                        videoDir1 = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetInterferenceFiles(videoDir, files);
                        if (!videoDir1.Any())
                        {
                            flag = false;
                            break;
                        }
                        foreach (var file in videoDir1)
                        {
                            try
                            {
                                var to = Path.Combine(dir, Path.GetFileName(file));
                                var toDir = Path.Combine(bgVideoDir, Path.GetFileName(file));
                                if (File.Exists(to))
                                {
                                    File.Delete(toDir);
                                    File.Move(to, toDir);
                                    AppendLog($"▶ 替换:{to}=>{toDir}");
                                }
                            }
                            catch (Exception ex)
                            {

                                AppendLog(ex.Message);
                            }
                        }
                        flag = false;
                    }
                    //从备份源视频删除其中的资源文件 保留成品文件
                    files = Config.AllowTypes;
                    var workFiles = TikTokHelper.V2.Parts.TKHelper.FileHelper.GetInterferenceFiles(videoDir, files);
                    foreach (var file in workFiles)
                    {
                        File.Delete(file);
                    }
                    AppendLog($"▶▶▶▶▶▶▶ 删除工作临时文件{videoDir}");
                    Directory.Delete(videoDir, true);
                }
                catch (Exception ex)
                {
                    AppendLog($"任务完成后转移删除是出现异常" + ex.Message);
                }
            }

            // Returns the final stage status as text, e.g. "Completed".
            return cpOutput.Status.ToString();
        }
        /// <summary>
        /// Looks for workPath/media/mp3, copies the first .mp3 found to &lt;folder name&gt;.mp3 in
        /// the same folder and maps it to &lt;folder name&gt;.srt; since the folder is always named
        /// mp3, that gives mp3/mp3.mp3 and mp3/mp3.srt.
        /// </summary>
        private string GetVideoSrt(string workPath)
        {
            var mp3Dic = new Dictionary<string, string>();
            string mp3 = "", srt = "";
            var dir = workPath;
            if (Directory.Exists(dir + "/media/mp3"))
            {
                //处理字幕
                DirectoryInfo mp3Folder = new DirectoryInfo(dir + "/media/mp3");
                // The list is taken before the copy, so on a later run the first entry can be the
                // mp3.mp3 written earlier.
                var files = Directory.GetFiles(mp3Folder.FullName, "*.mp3");
                if (files.Length > 0)
                {
                    //复制
                    mp3 = Path.Combine(mp3Folder.FullName, $"{mp3Folder.Name}.mp3");
                    if (!string.Equals(files.FirstOrDefault(), mp3, StringComparison.OrdinalIgnoreCase))
                        File.Copy(files.FirstOrDefault(), mp3, true);
                    mp3Dic.Add(mp3, Path.Combine(mp3Folder.FullName, $"{mp3Folder.Name}.srt"));
                }
            }

            foreach (var item in mp3Dic)
            {
                try
                {
                    // AfterRecognized_media must be set before GetAudioText, which reads the audio
                    // to recognise from it.
                    this.AfterRecognized_media = item.Key;
                    var mp4Src = item.Key;
                    var result = this.GetAudioText();
                    var res = SrtHelper.base642Srt(result);
                    // An empty conversion is logged, but the file is still written and its path
                    // returned.
                    if (string.IsNullOrEmpty(res))
                    {
                        this.AppendLog("*错误*srt解析失败，默认继续");
                    }

                    this.AppendLog($"正在写入{item.Value}");
                    SrtHelper.WriteFileContent(item.Value, res);
                    AppendLog($"正在写入成功{item.Value}");
                    srt = item.Value;
                    // Returns after the first successful write; an exception is logged and the
                    // loop goes on, and since the map holds at most one entry the method then
                    // returns an empty string.
                    return item.Value;//执行一次处理后退出循环对象
                }
                catch (Exception er)
                {
                    this.AppendLog($"*错误*srt解析失败{er.Message}");
                }
            }

            return "";
        }

        /// <summary>
        /// Returns only the subtitle's file name, or an empty string when none was produced.
        /// </summary>
        private string AddSrt(string workPath)
        {
            //获取字幕 如果设置了自动添加字幕 就按照字幕順序追加工作任务

            string srt = this.GetVideoSrt(workPath);
            if (string.IsNullOrEmpty(srt))
                return "";
            else
            {
                return Path.GetFileName(srt);
            }


        }
        private void volVideoTemplate_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the slider value in seconds as a time, e.g. 125 becomes 00:02:05.
            labNewVolumeTime.Text = TimeSpan.FromSeconds(volVideoTemplate.Value).ToString(@"hh\:mm\:ss");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Config.AdjustPrecitionSclae runs after base disposal whether or not disposing is
            // true.
            Config.AdjustPrecitionSclae();
        }
    }
}
