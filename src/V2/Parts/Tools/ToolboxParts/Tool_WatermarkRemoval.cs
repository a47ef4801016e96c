/*
 * Removes a watermark rectangle from a folder of videos with the FFmpeg delogo filter, or adds
 * text watermarks, and shows a preview frame from a sample video. Picking a sample video clears
 * mediaPic and starts workerCutPic, which cuts a frame at the slider's percentage of the duration
 * into a .jpg beside the video and shows it in pictureBox1, with a crop in viewPicbox. Start
 * checks the folders, loads the files, reads the watermark rectangle from text boxes in taskCard,
 * and passes each file to ChangeVideo through TemporaryUtil.TaskWork. ChangeVideo runs DeLogo, or
 * DrawText when the DrawText.AddWord setting is true. Text watermark entries live in textDic keyed
 * by their text, filled by btnEdit_Click and opened in an editor dialog.
 */
using MaterialSkin.Controls;
using MetroFramework;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.MyForms.UC;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.TKSDK.UCData;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_WatermarkRemoval : BaseControls
    {
        #region 全局变量

        TKSDK.JobHelper.QueueManager taskManager;

        /// <summary>
        /// The constructor creates this folder if it does not exist.
        /// </summary>
        string FontsFolder = Consts.FontsFolder;

        /// <summary>
        /// GetDrawTextToCMD stores a drawtext filter fragment here, and ChangeVideo saves it under
        /// "DrawText" and tests it as a file path.
        /// </summary>
        string DrawTextCommand = "";
        bool isStop = false;
        /// <summary>
        /// 水印下标
        /// </summary>
        Dictionary<string, long> files;

        /// <summary>
        /// souceMedia is the sample video; mediaPic is the cached frame image, reset to null when a
        /// new sample is picked so a fresh frame is cut.
        /// </summary>
        string souceMedia, copyFile, mediaPic;

        /// <summary>
        /// Duration in milliseconds, used to turn the slider percentage into a seek time in
        /// seconds; while it is 0 the frame is taken at second 0.
        /// </summary>
        double duration = 0;

        /// <summary>
        /// Set to the full size of the loaded frame and used as the initial selection.
        /// </summary>
        Rectangle mediaRect = new Rectangle(0, 0, 0, 0);

        BackgroundWorker workerCutPic;

        PictureBox viewPicbox;

        //文本编辑变量
        //核心数据1：字体
        Dictionary<string, FontFamily> font = new Dictionary<string, FontFamily>();
        //核心数据2：文本
        Dictionary<string, JObject> textDic = new Dictionary<string, JObject>();
        Point m_lastPoint;
        /// <summary>
        /// Last mouse position in this control's client coordinates; each drag step moves a label
        /// by the difference from it.
        /// </summary>
        Point m_lastMPoint;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TikTokHelper.MyForms.UC.CutImageBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialButton btnSelectMediaFile;
        private MaterialSlider metroTrackBar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialLabel labFolder;
        private MaterialLabel materialLabel2;
        private FolderSelect folderSelect_Source;
        private FolderSelect folderSelect_OutPut;
        private MaterialLabel materialLabel1;
        private MaterialProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private MaterialButton btnStop;
        private MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox listBox_Log;
        private System.Windows.Forms.Panel panel2;
        private MaterialButton btnPreview;
        private System.Windows.Forms.Panel panel_fontConfig;
        private System.Windows.Forms.Panel panel3;
        private MaterialRadioButton RadioAdd;
        private MaterialRadioButton radioRemove;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private MaterialLabel materialLabel3;
        private MaterialLabel materialLabel4;
        private MaterialLabel materialLabel5;
        private MaterialLabel materialLabel6;
        private MaterialTextBox2 txtEndTime;
        private MaterialTextBox2 txtStartTime;
        private MaterialLabel materialLabel18;
        private MaterialButton btnClearBgcolor;
        private FontFileSelect fontFileSelect1;
        private MaterialButton btnBorderColor;
        private System.Windows.Forms.Label labBorderColor;
        private MaterialButton btnBgColor;
        private System.Windows.Forms.Label labTxtBgcolor;
        private MaterialButton btnFontColor;
        private System.Windows.Forms.Label labFontColor;
        private MaterialButton btnEdit;
        private MaterialButton materialButton1;
        private MaterialTextBox2 txtWords;
        private MaterialComboBox cbb_borderWidth;
        private MaterialCheckbox chkRoll;
        private MaterialLabel materialLabel17;
        #endregion

        #region 事件

        public Tool_WatermarkRemoval()
        {
            InitializeComponent();

            #region 样式
            listBox_Log.StyleColorChange(ConfigUtil.SkinConfig.MainColor.GetColor());


            labFolder.StyleChange(null, LabType.FolderLink, labFolder.Text);
            #endregion

            #region 表达式校验配置

            // The fonts folder must exist before font files are chosen or passed to ConvertData.
            if (!Directory.Exists(FontsFolder))
            {
                Directory.CreateDirectory(FontsFolder);
            }
            #endregion


            #region 编辑器

            #region 输入框选择事件
            // Removing the handler before adding it keeps InputPathChange subscribed exactly once.
            fontFileSelect1.FileNameChanged -= InputPathChange;
            fontFileSelect1.FileNameChanged += InputPathChange;
            #endregion

            #region 输出文件夹

            folderSelect_OutPut.FolderPath = ConfigUtil.SettingConfig.VideoOutputPath;
            #endregion

            #endregion

            #region 底层功能描述

            //底层功能描述
            //1、 workerCutPic——截取静态图片

            #region workerCutPic——截取静态图片
            workerCutPic = new BackgroundWorker();
            workerCutPic.WorkerReportsProgress = true;
            workerCutPic.WorkerSupportsCancellation = true;

            // Runs on a background thread: it resets mediaRect, reuses or cuts the frame, and on the
            // UI thread loads it into pictureBox1, selects the whole image and shows a crop of it in
            // viewPicbox. Any exception is logged and shown instead of ending the worker silently.
            workerCutPic.DoWork += (sender, e) =>
             {
                 try
                 {
                     this.isStop = false;


                     //1、显示预览图片

                     
                         mediaRect = new Rectangle(0, 0, 0, 0);

                         Invoke(new Action(() => viewPicbox.Parent = pictureBox1));

                         // For D:\v\a.mp4 this is D:\v\a.jpg, the same path the extraction below
                         // writes to.
                         string newpic = Path.Combine(Path.GetDirectoryName(souceMedia), Path.GetFileNameWithoutExtension(souceMedia) + ".jpg");


                         // Once mediaPic points at an existing file, later runs reuse it instead
                         // of cutting a new frame; only btnSelectMediaFile_Click resets it.
                         if (mediaPic == null || !File.Exists(mediaPic))
                         {

                             // For a 120000 ms video with the slider at 25, this gives
                             // 120000/1000*25/100 = 30 seconds. Convert.ToInt16 throws
                             // OverflowException past 32767, which the catch below reports.
                             int index = Convert.ToInt16(duration / 1000 * metroTrackBar1.Value / 100);

                             OtherUtil.GetVideoFirstBitmap(souceMedia, $@"{Path.GetDirectoryName(souceMedia)}\{Path.GetFileNameWithoutExtension(souceMedia)}.jpg", index);

                             if (File.Exists(newpic))
                             {

                                 mediaPic = newpic;
                             }

                         }
                         if (File.Exists(mediaPic))
                         {
                             Invoke(new Action(() =>
                             {
                                 // Image.FromFile keeps the .jpg open for as long as the image is
                                 // alive.
                                 pictureBox1.Image = Image.FromFile(mediaPic);
                                 pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                                 mediaRect = new Rectangle(0, 0, pictureBox1.Image.Width, pictureBox1.Image.Height);
                                 //依据矩形来进行图片裁剪
                                 pictureBox1.SelectionPercentage = 20;
                                 pictureBox1.SelectionArea = mediaRect;
                                 this.viewPicbox.Image = pictureBox1.GetImageCut(pictureBox1.SelectionArea, 10, 5);
                                 this.viewPicbox.SizeMode = PictureBoxSizeMode.Zoom;
                             }));
                         }
                 }
                 catch (Exception exp)
                 {
                     ConfigUtil.LogHelper.Error("视频抽帧报错", exp);
                     MessageBox.Show("视频抽帧报错");
                 }
             };
            #endregion

            #endregion
        }

        private void InputPathChange()
        {
           
        }

        private void Tool_WatermarkRemoval_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 视频处理
        #region 选择示例视频
        private void btnSelectMediaFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.isStop = true;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "视频文件|*.mp4;*.avi;*.f4v;";
                openFileDialog.Title = "抽取水印示例视频";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Clearing mediaPic forces a new frame for the newly chosen video.
                    mediaPic = null;
                    souceMedia = openFileDialog.FileName;
                    duration = FFmpegHelper.GetVideoDuration(souceMedia) * 1000;
                    CutPic();
                }
            }
            catch (Exception exp)
            {
                ConfigUtil.LogHelper.Error("获取视频失败", exp);
                MessageBox.Show($"异常：\n {exp}");
            }

        }
        //切割视频
        private void CutPic()
        {
            // Only one extraction runs at a time; while one is busy, a cancel is requested and the
            // user is asked to retry.
            if (workerCutPic.IsBusy != true)
            {
                workerCutPic.RunWorkerAsync();
            }
            else
            {
                workerCutPic.CancelAsync();
                MessageBox.Show("截取过快，请稍等再试！！！");
            }

        }
        #endregion

        #region  重处开始
        private void btnStart_Click(object sender, EventArgs e)
        {
            #region  重处开始
            this.isStop = false;

            #region 检验合规性
            if (!Directory.Exists(folderSelect_Source.FolderPath))
            {
                MessageBox.Show("文件夹不存在");
                return;
            }
            if (!Directory.Exists(folderSelect_OutPut.FolderPath))
            {
                string Tips = folderSelect_OutPut.Description + "不存在";
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            // Files are chosen by Consts.VRPatten, as in the subtitle tool; none found stops the
            // run.
            files = MyTools.LoadFiles(folderSelect_Source.FolderPath, Consts.VRPatten);

            if (files.Count <= 0)
            {
                string Tips = "无工作可做 - " + folderSelect_Source.FolderPath;
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            #endregion

            progressBar1.CoverColor = ColorTranslator.FromHtml(ConfigUtil.SkinConfig.BarbarColor);

            progressBar1.ProgressColor = ConfigUtil.SkinConfig.MainColor.GetColor();

            progressBar1.Minimum = 0;

            progressBar1.Maximum = files.Count;

            progressBar1.Value = 0;
            ConfigUtil.LogHelper.Info("进入视频下载器水印修复功能");

            // The four rectangle values are read once by control name from taskCard and passed to
            // every file; empty or non-numeric text is reported and no batch starts.
            if (!int.TryParse(taskCard.FindControl<MaterialSkin.Controls.MaterialTextBox2>("txtWaterX").Text, out int WaterMarkX)
                || !int.TryParse(taskCard.FindControl<MaterialSkin.Controls.MaterialTextBox2>("txtWaterY").Text, out int WaterMarkY)
                || !int.TryParse(taskCard.FindControl<MaterialSkin.Controls.MaterialTextBox2>("txtWaterW").Text, out int WaterMarkWidth)
                || !int.TryParse(taskCard.FindControl<MaterialSkin.Controls.MaterialTextBox2>("txtWaterH").Text, out int WaterMarkHeight))
            {
                MessageBox.Show("水印区域请填写整数");
                return;
            }

            // The progress delegate reads taskManager, which is assigned only after TaskWork
            // returns, so that delegate must not run before then. Progress counts items taken from
            // the queue: with _MaxIndex 10 and 7 left in _Context it shows 4.
            taskManager =
                TemporaryUtil.TaskWork(
                    value => this.TemporaryUI_Task(value),
                    value => ChangeVideo(value.Key, value.Value, value,
                WaterMarkX,
                WaterMarkY,
                WaterMarkWidth,
                WaterMarkHeight),
                    (value) => this.progressBar1.Value = (taskManager._MaxIndex - taskManager._Context.Count) + 1, value => this.materialLabel1.Text = $"正在处理 - 线程队里数——， {value}个文件",
                    2, true);
            #endregion
        }

        /// <summary>
        /// 处理视频
        /// </summary>
        /// <param name="sourcePath">原始视频路径</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="index">序号</param>
        private void ChangeVideo(string sourcePath, long fileSize, int index, int X, int Y, int W, int H)
        {
          

            #region 去除
            // Remove mode runs DeLogo and discards its returned path; the debug line formats the
            // command without an output path.
            if (radioRemove.Checked)
            {

                DeLogo(sourcePath, X, Y, W, H);
                #region 去除水印
                Debug.WriteLine(string.Format(Consts.Ffmepg_delogo, sourcePath, X, Y, W, H));
                #endregion
            }
            #endregion
            #region 添加

            else
            {
                ConfigUtil.LogHelper.Info("开始文字添加水印任务");
                bool AddWord = false;

                // TryParse leaves AddWord false when the setting is missing or not "true"/"false",
                // and then add mode does nothing for the file.
                bool.TryParse(JsonUtil.GetField("DrawText.AddWord"), out AddWord);

                //主要参数:添加文字水印

                if (AddWord)
                {

                    try
                    {

                        // A failure in DrawText is logged and the batch goes on to the next file.
                        DrawText(sourcePath);
                    }
                    catch (Exception exp)
                    {
                        ConfigUtil.LogHelper.Error("水印-命令执行失败", exp);
                    }

                    JsonUtil.SetJson("DrawText", DrawTextCommand);
                }

            }
            #endregion

            #region 处理成功
            // Success is judged by a file named DrawTextCommand of at least 1024 bytes; otherwise
            // VideoWrokSuccessful is skipped.
            if (!(File.Exists(DrawTextCommand) && new FileInfo(DrawTextCommand).Length >= 1024))
            {
                return;
            }

            VideoWrokSuccessful(sourcePath, DrawTextCommand);

            #endregion
        }
        /// <summary>
        /// 方法1：去除特定水印位置
        /// off:delogo要扫描水印区域
        /// ffmpeg -i in.mp4 -vf "delogo=x=7:y=295:w=74:h=75:show=0" -b 2400k out.mp4
        /// </summary>
        /// <param name="workPath"></param>
        private string DeLogo(string workPath, int x, int y, int w, int h)
        {
            // The GUID suffix gives each call a distinct output name, even for the same source.
            var outpath = Path.Combine(Path.GetDirectoryName(workPath), Tools_Utils.GetOutputPathExt(Path.GetFileNameWithoutExtension(workPath) + "_" + Guid.NewGuid().ToString()));

            // The input is the video itself; if it is missing or under 1024 bytes, "" is returned
            // and FFmpeg is not run.
            var FilePath = workPath;

            //检验文件大小
            if (!(File.Exists(FilePath) && new FileInfo(FilePath).Length >= 1024))
            {
                return "";
            }
            else
            {
                //修改工作路径
                workPath = FilePath;

                // An async lambda stored as an Action runs as async void: action() returns at its
                // first await, so outpath is returned before FFmpeg finishes and the file may not
                // exist yet when the caller sees the path.
                Action action = async () =>
                {
                    await Async();

                    Task RunFFmpeg()
                    {
                        return Task.Run(() =>
                        {
                            try
                            {
                                // Consts.Ffmepg_delogo is formatted with six arguments in this
                                // order: input, x, y, w, h, output.
                                FFmpegHelper.Run(string.Format(Consts.Ffmepg_delogo, workPath, x, y, w, h, outpath));

                                if (File.Exists(outpath))
                                {
                                    new ProcessFilerUtil(outpath).AutoChecked();
                                }
                            }
                            catch (Exception exp)
                            {
                                ConfigUtil.LogHelper.Error("视频水印字符 - 去除水印报错", exp);
                                // The exception is logged and then rethrown into the async void
                                // continuation, not back to DeLogo's caller.
                                throw;
                            }
                        });
                    }

                    async Task Async()
                    {
                        await RunFFmpeg();
                    }
                };
                action();
                return outpath;
            }
        }
        /// 方法2：添加文字水印
        /// 1. 单个字符串绘制 ok
        /// 2. 图片绘制
        private string DrawText(string workPath)
        {
            // Writes the FFmpeg text produced by textDic.ConvertData to FFmpeg\Text.txt under the
            // startup folder, overwriting it for each video, runs it (the video with the text
            // burned in is <name>_<guid>.mp4 beside the source) and returns null.
            string command = textDic.ConvertData(Consts.FontsFolder, Path.GetDirectoryName(workPath), workPath);
            MyTools.Write(Path.Combine(Application.StartupPath, "FFmpeg", "Text.txt"), command);
            FFmpegHelper.Run(command);
            return null;
        }
        /// <summary>
        /// 工作成功的处理
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="workPath"></param>
        private void VideoWrokSuccessful(string sourcePath, string workPath)
        {
        }
        #endregion

        #region  停止工作
        private void StopWork()
        {
            this.isStop = true;

            // The files still waiting in the batch queue are dropped, and no new ones start.
            this.taskManager?.StopAtomically();

            // Disposing the worker does not interrupt a DoWork run already in progress.
            this.workerCutPic.Dispose();

            this.materialLabel1.Text = "已停止";
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            StopWork();
        }
        #endregion

        #endregion

        #region 左右进度条
        private void metroTrackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the slider asks for a new preview run, which reuses mediaPic if it already
            // exists.
            CutPic();
        }
        #endregion

        #region 视频预览
        private void btnPreview_Click(object sender, EventArgs e)
        {
            FrmPlayerPreview frmPlayerPreview = new FrmPlayerPreview();
            frmPlayerPreview.Show(pictureBox1);
        }
        #endregion
        #region 选择方式
         private void RadioAdd_CheckedChanged(object sender, EventArgs e)
        {
            // 选中“添加”时才添加文字水印
            JsonUtil.SetJson("DrawText.AddWord", RadioAdd.Checked.ToString());
            panel_fontConfig.Visible = RadioAdd.Checked;

            tableLayoutPanel1.SetRow(panel2, 8);
            tableLayoutPanel1.SetRowSpan(panel2, tableLayoutPanel1.RowCount - 8);
        }

        private void radioRemove_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers set visibility from RadioAdd.Checked, so whichever event fires
            // the panel shows only in add mode.
            panel_fontConfig.Visible = RadioAdd.Checked;
            tableLayoutPanel1.SetRow(panel2, 6);
            tableLayoutPanel1.SetRowSpan(panel2, 6);
        }
        #endregion

        #region 视频添加文字水印
        #region 取得水印已经选择的表达式合集
        /// <summary>
        /// Jsin转效果
        /// </summary>
        /// <returns></returns>
        private string GetDrawTextToCMD()
        {
            // Leaves in DrawTextCommand a fragment that starts with a comma, ready to append to a
            // filter chain, and returns "". configFontS is "" in both branches, so the result is
            // ",drawtext=fontsize=32:fontcolor=white:shadowcolor=white:text=大衣哥:x=(w-th)/2:y=45:borderw=0:bordercolor=black".
            string th = "";

            if (true)
            {
                string fontfilter = "";//Fonts,DF-FuShiZhiKai-Xbold,SC-HanSerif-Heavy
                string support = "大衣哥";
                string configFontS = $"";



                if ($@"{Consts.FontsFolder}DF-FuShiZhiKai-Xbold-2.ttf" == "" || $@"{Consts.FontsFolder}SC-HanSerif-Heavy.ttf" == "")
                {
                    //配置字体样式



                    configFontS = $"";
                }
                else
                {
                    //  自定义选择的字体code
                    configFontS = $"";
                }
                th = th + ",drawtext=" +
                       $"fontsize={32}:fontcolor=white:shadowcolor=white:text={support}:x=(w-th)/2:y=45" + configFontS +
                       $":borderw={0}:bordercolor=black";
            }
            DrawTextCommand = th;
            Debug.WriteLine(DrawTextCommand);
            return "";
        }

        #endregion
        #endregion

        #region 文本编辑

        #region 右键事件
        private void materialButton1_Click(object sender, EventArgs e)
        {
            WebAppDialog dialog = new WebAppDialog() { TopLevel = true };
            // The editor gets the same textDic instance this panel uses, not a copy.
            dialog.ShowDialog(title: "编辑添加的文字", manual: true, content: new UCData_WatermarkRemoval_WordEditor(this.textDic));
        }

        private void labTxtBgcolor_Click(object sender, EventArgs e)
        {
        }

        private void Label_MouseWheel(object sender, MouseEventArgs e)
        {
            // Every plain Label on pictureBox1 grows or shrinks by one point per wheel step. A
            // step that would reach 0 or below keeps the old size, so a 1-point label stays at 1.
            foreach (Control item in pictureBox1.Controls)
            {
                if (item.GetType() == typeof(Label))
                {
                    var label = (Label)item;
                    {
                        float sizeF = label.Font.Size + ((e.Delta > 0) ? 1 : -1);
                        var font = new Font(label.Font.FontFamily, sizeF <= 0 ? label.Font.Size : sizeF);
                        label.Font = font;
                    }
                }
            }
        }

        private void Label_MouseUp(object sender, MouseEventArgs e)
        {
            // The sender is cast to MaterialRadioButton, so this handler throws
            // InvalidCastException if attached to any other control type.
            if (e.Button == MouseButtons.Left)
            {
                ((MaterialRadioButton)sender).Cursor = Cursors.Hand;
                Update();
            }
        }

        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click loads the entry keyed by the button's text; a text not in textDic
                // throws KeyNotFoundException. The stored border colour goes through
                // OtherUtil.ChangeFFmpegColor before ColorTranslator reads it.
                var selected = textDic[((MaterialRadioButton)sender).Text];
                this.txtWords.Text = selected.Value<string>("text");
                btnBorderColor.BackColor = ColorTranslator.FromHtml(OtherUtil.ChangeFFmpegColor(selected.Value<string>("bordercolor")));
            }

            //单击
            else if (e.Button == MouseButtons.Left)
            {
                ((MaterialRadioButton)sender).Cursor = Cursors.NoMove2D;
            }
        }
        #endregion

        #region 移动事件
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            // The label moves by the mouse movement since the last event. From (100,50) to
            // (110,45) it shifts 10 right and 5 up, so Label_MouseDown must set m_lastMPoint
            // first.
            if (e.Button == MouseButtons.Left)
            {
                control.Cursor = Cursors.SizeAll;
                Point p = this.PointToClient(Control.MousePosition);			//新坐标
                control.Left += p.X - m_lastMPoint.X;			//移动控件
                control.Top += p.Y - m_lastMPoint.Y;
                m_lastMPoint = p;
            }
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            m_lastMPoint = this.PointToClient(Control.MousePosition);
        }
        #endregion

        #region 编辑
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.btnFontColor.BackColor = this.colorDialog1.Color;
                this.labFontColor.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.btnBorderColor.BackColor = this.colorDialog1.Color;
                this.labBorderColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is rejected; accepted text is stored untrimmed.
            if (this.txtWords.Text.Trim() == "")
            {
                MetroMessageBox.Show(this, "选中的文字能否不要太光滑，滑出了界面外啊喂！");
                return;
            }
            // New entries start at position 0,0 with alpha 0, border width 0, empty shadow and
            // border colours and direction "rotate"; only the text and the font colour come from
            // the UI.
            JObject thePresentOne = new JObject();
            thePresentOne.Add("text", this.txtWords.Text);
            thePresentOne.Add("fontcolor", btnFontColor.BackColor.ToHexString());
            thePresentOne.Add("x", 0);
            thePresentOne.Add("y", 0);
            thePresentOne.Add("alpha", 0);
            thePresentOne.Add("shadowcolor", "");
            thePresentOne.Add("borderw", 0);
            thePresentOne.Add("bordercolor", "");
            thePresentOne.Add("direction", "rotate");

            // Assigning by key adds a new entry or replaces the one with the same text.
            textDic[this.txtWords.Text] = thePresentOne;
        }
        #endregion
        #endregion
    }
}
