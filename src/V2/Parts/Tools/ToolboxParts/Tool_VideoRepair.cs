/*
 * Adds or extracts subtitles for every matching video in a source folder. Start checks both
 * folders, loads files with MyTools.LoadFiles and Consts.VRPatten, and in add mode drops videos
 * that MyTools.CheckSubTitles reports as already subtitled. It then picks srtModel from the
 * AliyunAudioToSrt control: 1 for the external-file choice, 3 for the cloud choice, otherwise 2.
 * TaskWork then calls ChangeVideo for each file, which goes to AddSrt or ExtSrt by the AutoAddSrt
 * flag set at Start and calls VideoWrokSuccessful only when the expected output exists and is at
 * least 1 KB. Recognised subtitles are written as a .ass file beside the source video.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.MyForms.UC;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.TKSDK.UCData;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_VideoRepair : BaseControls
    {
        #region 全局变量

        TKSDK.JobHelper.QueueManager taskManager;
        /// <summary>
        /// Set at each Start from the add radio button and read by ChangeVideo for every file of
        /// that run.
        /// </summary>
        bool AutoAddSrt = false;
        string SrtColor = "&H0000FFFF";

        /// <summary>
        /// SrtLocation is the style passed to FFmpegHelper.ReadSoundSRT, and SrtForceStyle is the
        /// style passed to FFmpegHelper.AddSrt, with its font chosen once by OtherUtil.AutoFont
        /// when the control is created. Both have hard-coded fallbacks used when the string is
        /// blank.
        /// </summary>
        string SrtLocation = "Alignment=2,MarginV=100",SrtForceStyle =
         "Alignment=2,MarginV=50," +
            $"FontName={OtherUtil.AutoFont()}," +
            "Outline=1," +
            "Shadow=0," +
            "FontSize=24," +
            "PrimaryColour=" + "&H0000FFFF";
        /// <summary>
        /// 1 means an external subtitle file, 3 the cloud choice and 2 the default. It is set only
        /// at an add-mode Start, so extract mode uses the value left by the last add run, or 2
        /// before any.
        /// </summary>
        int srtModel = 2;
        /// <summary>
        /// Set and checked for existence only in mode 1.
        /// </summary>
        string srtTxtPath;//字幕文件目录
        bool isStop = false;
        

        /// <summary>
        /// Maps each video path to its size, as returned by MyTools.LoadFiles.
        /// </summary>
        Dictionary<string, long> files;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialLabel labFolder;
        private MaterialLabel materialLabel2;
        private FolderSelect folderSelect_Source;
        private FolderSelect folderSelect_OutPut;
        private MaterialLabel materialLabel1;
        private MaterialProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private MaterialButton btnStop;
        private MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private MaterialLabel materialLabel3;
        private AliyunAudioToSrt aliyunAudioToSrt1;
        private MaterialLabel materialLabel4;
        private System.Windows.Forms.Panel panel2;
        private MaterialRadioButton RadioExtSrt;
        private MaterialRadioButton RadioAddSrt;
        #endregion

        #region 事件

        public Tool_VideoRepair()
        {
            InitializeComponent();

            #region 样式
            logoBox1.StyleColorChange(ConfigUtil.SkinConfig.MainColor.GetColor());

            labFolder.StyleChange(null, LabType.FolderLink, labFolder.Text);
            #endregion
            //输入输出文件夹
            #region 编辑器

            #region 输入文件夹选择事件
            folderSelect_Source.FolderPathChanged -= InputPathChange;
            folderSelect_Source.FolderPathChanged += InputPathChange;
            #endregion

            #region 输出文件夹

            folderSelect_OutPut.FolderPath = ConfigUtil.SettingConfig.VideoOutputPath;
            #endregion

            #endregion

            // Hides the cloud recognition panel inside the subtitle control; Start also checks
            // each radio's Visible before honouring it.
            aliyunAudioToSrt1.panel3.Visible = false; //阿里云语音识别关闭
        }

        private void InputPathChange()
        {
            labFolder.Text = folderSelect_Source.FolderPath;
        }

        private void Tool_VideoRepair_Load(object sender, EventArgs e)
        {
            this.Text = "字幕添加与提取- 开发中";

            logoBox1.Text = "字幕添加与提取";
            ConfigUtil.LogHelper.Info("进入工具-添加与提取字幕");
        }
        #endregion

        #region 视频处理

        #region  重处开始
        private void btnStart_Click(object sender, EventArgs e)
        {
            #region 检验合规性
            if (!Directory.Exists(folderSelect_Source.FolderPath))
            {
                string Tips = folderSelect_Source.Description + "不存在";
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            if (!Directory.Exists(folderSelect_OutPut.FolderPath))
            {
                string Tips = folderSelect_OutPut.Description + "不存在";
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            #region 检验路径的文件

            // Only files matching Consts.VRPatten are collected; an empty result stops the run.
            files = MyTools.LoadFiles(folderSelect_Source.FolderPath, Consts.VRPatten);

            if (files.Count <= 0)
            {
                string Tips = "无工作可做 - " + folderSelect_Source.FolderPath;
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            #endregion

            if (RadioAddSrt.Checked)
            {
                //添加字幕

                AutoAddSrt = true;//添加字幕

                //过滤非无字幕的视频
                files = files.Where(x => !MyTools.CheckSubTitles(x.Key)).ToDictionary(k => k.Key, v => v.Value);
                if (files.Count == 0)
                {
                    MessageBox.Show("视频都已包含有字幕，无需加入字幕，请尝试使用字幕提取!");
                    return;
                }

                //检查是否需要外部字幕
                if (aliyunAudioToSrt1.RadioSrtFile.Checked == true && aliyunAudioToSrt1.RadioSrtFile.Visible == true)
                {
                    this.srtModel = aliyunAudioToSrt1.monSrtModel;
                }
                else if (aliyunAudioToSrt1.RadioAliyun.Checked == true && aliyunAudioToSrt1.RadioAliyun.Visible == true)
                {
                    this.srtModel = 3;
                }
                else
                {
                    this.srtModel = 2;
                }
                ConfigUtil.LogHelper.Info("字幕模式：" + this.srtModel);
                // The external file is checked once here, not again for each video.
                if (this.srtModel == 1)
                {
                    srtTxtPath = aliyunAudioToSrt1.SrtLrcText.Text;
                    if (!File.Exists(srtTxtPath))
                    {
                        MessageBox.Show("请先指定指定外部字幕路径");
                        return;
                    }
                    ConfigUtil.LogHelper.Info("添加外部字幕：【" + srtTxtPath + "】");

                }

            }
            else
            {
                AutoAddSrt = false;//不是添加字幕
            }

            #endregion

            #region  重处开始
            this.isStop = false;
       
                progressBar1.CoverColor = ColorTranslator.FromHtml(ConfigUtil.SkinConfig.BarbarColor);

                progressBar1.ProgressColor = ConfigUtil.SkinConfig.MainColor.GetColor();

                progressBar1.Minimum = 0;

                // The maximum is the count after filtering, so in add mode skipped videos do not
                // count.
                progressBar1.Maximum = files.Count;

                progressBar1.Value = 0;

                ConfigUtil.LogHelper.Info("进入视频下载器水印修复功能");

                // Each item gives ChangeVideo its path (Key), its size (Value) and the item itself
                // as the index argument.
                taskManager =
                   TemporaryUtil.TaskWork(
                       value => this.TemporaryUI_Task(value),
                       value => ChangeVideo(value.Key,value.Value, value),
                       (value) => this.progressBar1.Value = value.index + 1, value => this.materialLabel1.Text = $"正在处理第{value}个文件",
                       files.Count);

            #endregion
        }
        /// <summary>
        /// 处理视频
        /// </summary>
        /// <param name="sourcePath">原始视频路径</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="index">序号</param>
        private void ChangeVideo(string sourcePath, long fileSize, int index)
        {
            //获得输出文件
            var outputPath = Tools_Utils.GetOutputPathExt(AutoAddSrt?"SrtAdd":"SrtExt", sourcePath, DateTime.Now);
            // outputPath is derived from the mode tag ("SrtAdd" or "SrtExt"), the source path and
            // the current time. The success test below checks that path, not the path AddSrt
            // returns into command.
            string command = "";
            if (AutoAddSrt)
            {

                command = AddSrt(sourcePath, index);


            }
            else
            {
                //提取字幕

                ExtSrt(sourcePath, index);

            }
            #region 处理成功
            // A missing output, or one under 1024 bytes, counts as failure and VideoWrokSuccessful
            // is skipped.
            if (!(File.Exists(outputPath) && new FileInfo(outputPath).Length >= 1024))
            {
                return;
            }

            VideoWrokSuccessful(sourcePath, outputPath);
            #endregion
        }

        /// <summary>
        /// Mode 1 uses the external file as the subtitle source. Other modes recognise speech with
        /// ReadSoundSRT, write the result as &lt;name&gt;.ass beside the video and burn it in with
        /// FFmpegHelper.AddSrt. Returns AddSrt's output path, or "" after reporting an error when
        /// recognition yields nothing.
        /// </summary>
        private string AddSrt(string workPath, int index)
        {
            string SrtText, SrtOptions = "";
            List<string> mediaInfoText = new List<string>();

            mediaInfoText.Add("视频格式：" + workPath);

            #region 导出字幕
            #region  重处开始
            if (this.srtModel == 1)
            {
                SrtOptions += srtTxtPath;
                SrtText = "";//下面的流程不需要字幕
            }
            else
            {
                //给出msg#{"text":"识别字幕","color":"white","yesorno":false}*
                SrtText = FFmpegHelper.ReadSoundSRT(workPath, string.IsNullOrWhiteSpace(this.SrtLocation) ? "Alignment=2,MarginV=180" : this.SrtLocation, this.srtModel, progressBar1.Value, progressBar1.Maximum);
            }
            #endregion
            // In mode 1 SrtText is "", so this branch is skipped and the else-if excludes mode 1,
            // letting it go on to burning.
            if (SrtText != "")
            {
                mediaInfoText.Add("识别字幕成功：" + SrtText);
                // For C:\v\a.mp4 the subtitles go to C:\v\a.ass, and that path becomes the
                // subtitle argument for FFmpegHelper.AddSrt.
                string srtPath = MyTools.Write(Path.Combine(Path.GetDirectoryName(workPath), Path.GetFileNameWithoutExtension(workPath) + ".ass"), SrtText);
                SrtOptions += srtPath;
                ConfigUtil.LogHelper.Info("移花接木-自动获取字幕：【" + srtPath + "】");
            }
            else if (this.srtModel != 1)
            {
                // Reports the failure against this item's index and returns "" so no burn is
                // attempted.
                msgHelper.ErrorDone(index, "上传失败-没有自动获取到字幕");
                ConfigUtil.LogHelper.Info("移花接木-没有自动获取字幕");
                return "";
            }
            #endregion

            #region 页面UI JSON存储规范
            Dictionary<string, string> mediaInfoDictionary = new Dictionary<string, string>();
            mediaInfoDictionary.Add("提取字幕内容", SrtText);
            string SrtTextUI = JsonConvert.SerializeObject(mediaInfoDictionary, Formatting.Indented);
            #endregion
            #region 添加字幕
            // The current progress value and maximum are passed through to FFmpegHelper.AddSrt.
            var outputPath = FFmpegHelper.AddSrt(workPath, SrtOptions, string.IsNullOrWhiteSpace(SrtForceStyle) ? "Alignment=2,MarginV=50,FontName=黑体,Outline=1,Shadow=0,FontSize=9,PrimaryColour=&H00FFFFFF&" : SrtForceStyle, progressBar1.Value, progressBar1.Maximum);
            return outputPath;
            #endregion

        }

        /// <summary>
        /// Recognises speech with the same style and mode as AddSrt and writes &lt;name&gt;.ass
        /// beside the video; an empty result is only logged.
        /// </summary>
        private void ExtSrt(string workPath, int index)
        {
            List<string> mediaInfoText = new List<string>();

            mediaInfoText.Add("视频格式：" + workPath);
            string SrtText = FFmpegHelper.ReadSoundSRT(workPath, string.IsNullOrWhiteSpace(this.SrtLocation) ? "Alignment=2,MarginV=180" : this.SrtLocation, this.srtModel, progressBar1.Value, progressBar1.Maximum);


            //移花接木
            if (SrtText != "")
            {
                mediaInfoText.Add("识别字幕成功：" + SrtText);
                #region 生成Srt文件
                MyTools.Write(Path.Combine(Path.GetDirectoryName(workPath), Path.GetFileNameWithoutExtension(workPath) + ".ass"), SrtText);
                #endregion
                return;
            }
            else
            {
                ConfigUtil.LogHelper.Info("移花接木-没有自动获取字幕");
                return;
            }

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
            this.materialLabel1.Text = "已停止";
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            StopWork();
        }
        #endregion
        #endregion

        #region 选项
        /// <summary>
        /// In add mode panel2 moves to row 4 and spans all remaining rows; with RowCount 8 it
        /// covers rows 4 to 7. Extract mode below places it at row 5 spanning 2 rows.
        /// </summary>
        private void RadioAddSrt_Click(object sender, EventArgs e)
        {
            tableLayoutPanel1.SetRow(panel2, 4);
            tableLayoutPanel1.SetRowSpan(panel2, this.tableLayoutPanel1.RowCount - 4);
        }

        private void RadioExtSrt_Click(object sender, EventArgs e)
        {
            tableLayoutPanel1.SetRow(panel2, 5);
            tableLayoutPanel1.SetRowSpan(panel2, 2);

        }
        #endregion
    }
}
