/*
 * Form for building a video template from scene rows, an intro and an outro clip, background
 * music, subtitles, text overlays and a webcam overlay. Scene rows are VideoTemplateCreator_Item
 * controls stacked in template_panle; the add and remove buttons change that list and switch the
 * remove and preview buttons on or off. Most helper methods do not run FFmpeg themselves; each
 * returns an argument string for one processing step that writes to a .mp4 path. CutPic and the
 * camera preview inside ExtractCamera call FfmpegHelper directly. UploadFileHttpRequest works
 * through the shared AliHelperV2 client to obtain an upload address.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TikTokHelper.Helpers;
using static TikTokHelper.Helpers.Utilities;
using TikTokHelper.V2.Common.Enum;
using TikTokHelper.TKSDK;
using TikTokHelper.TKSDK.AliHelper;
using Newtonsoft.Json;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using TikTokHelper.V2.Common;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.V2.Parts.Tools;
using System.Runtime.Remoting.Messaging;
using TikTokHelper.V2.Common.MaterialSkin.Extensions;
using System.Threading.Tasks;
using System.Net.Http;
using System.Collections.Concurrent;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoTemplateCreator : BaseForm
    {
        private QueueManager taskManager;
        private string videoChangeScale;
        private string scaleOutpad;
        /// <summary>
        /// 主窗体是否退出
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// 成品数量
        /// </summary>
        private int CreateVideoCount = 0;



        /// <summary>
        /// 是否自动添加字幕
        /// </summary>
        private bool AutoAddSrt = false;
        /// <summary>
        /// SrtLocation is turned into a subtitle Alignment by GetAlignment, and SrtColor is written
        /// verbatim as PrimaryColour in addSrt, so it must already use the style's colour notation.
        /// </summary>
        private string SrtLocation = "";
        private string SrtColor = "";
        /// <summary>
        /// 混流参数
        /// </summary>
        private string SrtForceStyle;
        /// <summary>
        /// 成品视频路径
        /// </summary>
        private string SuccessVideoUrl;
        /// <summary>
        /// 成品视频首张图
        /// </summary>
        private string SuccessPicUrl;
        public string templateId { get; set; }
        public string templateCatId { get; set; }
        /// <summary>
        /// 模板FFmpeg转码命令
        /// </summary>
        public string templateCmd { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string templateName { get; set; }

         /// <summary>
         /// 模板配置
         /// </summary>
        public JArray templateConfig { get; set; }

        private string BeginVideo;
        private string EndVideo;
        /// <summary>
        /// 用户手机号
        /// </summary>
        public string userMobile { get; set; }

        /// <summary>
        /// Spliced verbatim into DrawText's arguments, so it must be complete FFmpeg option text
        /// such as a -vf filter; when it is empty the step is a plain re-encode.
        /// </summary>
        private string DrawTextCommand;

        /// <summary>
        /// Scene entries, each with a "scene" key of the form "scene" + number, which
        /// pic_back_Click matches against the panel count.
        /// </summary>
        private JArray templateData;
        private JArray videoJarray;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialCard materialCard3;
        private MaterialSkin.Controls.MaterialLabel materialLabel13;
        private MaterialSkin.Controls.MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private MaterialSkin.Controls.MaterialSlider volInsertMusicSource;
        private MaterialSkin.Controls.MaterialSlider sourceVideoVol;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton radio1920x1080;
        private MaterialSkin.Controls.MaterialRadioButton radio1080x1920;
        private MaterialSkin.Controls.MaterialRadioButton radioOriginalScale;
        private TikTokHelper.V2.Parts.Tools.AliyunAudioToSrt aliyunAudioToSrt1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private MaterialSkin.Controls.MaterialCard materialCard2;
        private System.Windows.Forms.FlowLayoutPanel template_panle;
        private System.Windows.Forms.PictureBox pic_back;
        private MaterialSkin.Controls.MaterialTextBox2 txtTemplateName;
        private MaterialSkin.Controls.MaterialButton btnAddScene;
        private MaterialSkin.Controls.MaterialButton btnRemoveScene;
        private MaterialSkin.Controls.MaterialButton btnSelectMusic;
        private MaterialSkin.Controls.MaterialTextBox2 txtMusic;
        private MaterialSkin.Controls.MaterialButton btnSubmit;
        private MaterialSkin.Controls.MaterialButton btnView;
        private MaterialSkin.Controls.MaterialComboBox cbbType;
        private MaterialSkin.Controls.MaterialCard materialCard4;
        private MaterialSkin.Controls.MaterialButton btnSelectEndVideo;
        private MaterialSkin.Controls.MaterialTextBox2 txtEndVideo;
        private MaterialSkin.Controls.MaterialButton btnSelectBeginVideo;
        private MaterialSkin.Controls.MaterialTextBox2 txtBeginVideo;
        private TikTokHelper.V2.Parts.Tools.VideoDrawText videoDrawText1;

        public VideoTemplateCreator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 截取视频画面作为成品首图
        /// </summary>
        private void CutPic(TimeSpan ts, string videoFile)
        {
            // The image name appends ".png" to the whole video name, e.g. "clip.mp4" gives
            // "clip.mp4.png", so it sits next to the video.
            string outpath = videoFile + ".png";
            var cmd = $" -i \"{videoFile}\" -r 1 -ss {ts.StripMs()}  -vframes 1 \"{outpath}\"";
            // The callback checks for the file, so when FFmpeg writes nothing SuccessPicUrl keeps
            // its previous value.
            FfmpegHelper.ffmpegCmd(cmd, true, index =>
            {
                if (File.Exists(outpath))
                {
                    this.SuccessPicUrl = outpath;
                }
            });
        }

        /// <summary>
        /// Like insertBgMusic and addSrt, returns FFmpeg arguments when the step applies and
        /// otherwise the unchanged input path.
        /// </summary>
        private string sourceVideoVolChange(string workPath, double vol)
        {
            // The 0.001 threshold treats a zero or near-zero volume as no change.
            if (vol > 0.001)
            {
                string outPath = Path.ChangeExtension(workPath, ".mp4");
                double second = FfmpegHelper.getSecond(workPath);
                string cmd = $"-y -i \"{workPath}\" -filter:a \"volume={vol}\" -crf 0 -r 25 \"{outPath}\"";

                return cmd;
            }
            else
            {
                return workPath;
            }

        }

        private string insertBgMusic(string workPath)
        {
            // The music text box holding the "no background music" marker text skips the step.
            if (!txtMusic.Text.Contains("无背景音乐"))
            {
                double vol = this.volInsertMusicSource.Value;
                if (vol > 0.001)
                {
                    string outPath = Path.ChangeExtension(workPath, ".mp4");
                    double second = FfmpegHelper.getSecond(workPath);
                    // The music is looped without end (aloop=loop=-1) and capped by -t and
                    // -shortest at the video length; the loop size is 44100 times the duration,
                    // e.g. a 30-second video gives size=1323000. amerge joins the video's own
                    // audio [0:a] with the looped music [a1].
                    string cmd = $"-y -i \"{workPath}\" -i \"{txtMusic.Text}\"  -t {second} -filter_complex  \"[1:a]volume={vol},aloop=loop=-1:size={(int)(44100 * second)}[a1];[0:a][a1]amerge=inputs=2[a]\" -map 0:v -map \"[a]\" -c:v copy -shortest -crf 0 -r 25 \"{outPath}\"";
                    return cmd;
                }
            }

            return workPath;
        }
        private string addSrt(string workPath)
        {
            if (AutoAddSrt)
            {
                // The subtitle file is expected next to the video with the same name, e.g.
                // "clip.mp4" gives "clip.srt"; Replace affects every ".mp4" in the path.
                string srtFile = workPath.Replace(".mp4", ".srt");
                // A missing or zero-length subtitle file skips the step.
                if (File.Exists(srtFile) && new FileInfo(srtFile).Length > 0)
                {
                    (string Alignment, _) = TKSDK.AliHelper.AliHelperV2.aliyunDemo.GetAlignment(this.SrtLocation);
                    // Only the file name is passed, with colons escaped for the filter syntax, so
                    // FFmpeg looks for the subtitle file relative to its working directory.
                    string SrtPath = System.IO.Path.GetFileName(srtFile).Replace(":", "\\:");
                    string cmd = @$"-i ""{workPath}"" -vf subtitles=""{SrtPath}"":force_style='FontName=微软雅黑,FontSize=9,OutlineColour=&H00000000,Bold=-1,Outline=1,Shadow=0,Alignment={Alignment},PrimaryColour={this.SrtColor}' -y ""{Path.ChangeExtension(workPath, ".mp4")}""";
                    return cmd;
                }
            }

            return workPath;
        }

        private string ExtractCamera(string workPath, double cutDuration,out string workmsg)
        {
            string cmd = "";
            // All camera settings come from templateConfig; without a camera setting the method
            // returns a stream-copy command.
            bool hasCamera = TemplateConfigHelper.GetConfig<bool>(this.templateConfig, TemplateConfigEnum.H0007提取摄像头设置util_hascamera.value, false);

            if (hasCamera)
            {
                var cameraType = TemplateConfigHelper.GetConfig<string>(this.templateConfig, TemplateConfigEnum.H0008摄像头设置util_camerasType.value);
                double scale = TemplateConfigHelper.GetConfig<double>(this.templateConfig, TemplateConfigEnum.H0009摄像头设置util_camerasScale.value, 0.27);
                string CameraSource = TemplateConfigHelper.GetConfig<string>(this.templateConfig, TemplateConfigEnum.H0011摄像头设置util_cameraSourceResource.value, "");
                var light = TemplateConfigHelper.GetConfig<string>(this.templateConfig, TemplateConfigEnum.H0012摄像头设置util_camerasLight.value, "light");
                //先提取10-60秒录屏并转首图，作为素材调取
                cmd = $@"-y -hide_banner -ss 00:00:10 -t 60 -i ""{workPath}""  -vf scale=w=320:h=190 -pix_fmt rgba "".local/tempCamera.png""";
                FfmpegHelper.ffmpegCmd(cmd, true);
                // If no preview was written, the method falls back to the same stream-copy command
                // as the no-camera branch.
                if (File.Exists(".local/tempCamera.png"))
                {
                    //预览图
                    PictureShow picform = new PictureShow(".local/tempCamera.png", "请选择摄像头出现区域");
                    // ShowDialog blocks until the user closes the picker; left, top, width and
                    // height are read only after that.
                    picform.ShowDialog();
                    // Each picked value is divided by 0.96, e.g. a left of 96 gives x = 100.
                    decimal x = picform.left / 0.96m;
                    decimal y = picform.top / 0.96m;
                    decimal w = picform.width / 0.96m;
                    decimal h = picform.height / 0.96m;
                    // workmsg records the area, scale and camera type; the out parameter is set on
                    // every path, as C# requires.
                    workmsg = @$"摄像头 {x} {y} {w} {h} {scale} {cameraType}";
                    // -stream_loop -1 repeats the camera clip for the whole video. The main input
                    // gets colorkey and the camera input gets chromakey, both on 0x00ff00 with 0.1
                    // tolerances. The overlay is on only between 0 and cutDuration. The final size
                    // is the area times scale, e.g. w = 200 at the default 0.27 gives 54.
                    cmd = $@"-y -hide_banner -i ""{workPath}""  -stream_loop -1 -i ""{CameraSource}"" -filter_complex ""colorkey=0x00ff00:0.1:0.1[ck1];[1:v]format=argb[ck2];[ck2]chromakey=0x00ff00:0.1:0.1[ck3];[ck1][ck3]overlay=enable='between(t,0,{cutDuration})',crop={w}:{h}:x-{x}:y-{y},format=yuv420p,scale={w * (decimal)scale}:{h * (decimal)scale}"" -threads {TK_AutoHelper.Config.ThreadCount} -c:v libx264 -pix_fmt yuv420p -preset veryfast -r 25 -qp 0 -x264-params ""keyint=25:min-keyint=25:nal-hrd=cbr:force-cfr=1"" ""{Path.ChangeExtension(workPath, ".mp4")}""";
                }
                else
                {
                    workmsg = "";
                    cmd = $"-y -i \"{workPath}\"  -c copy -crf 0 -r 60 \"{Path.ChangeExtension(workPath, ".mp4")}\"";
                }
            }
            else
            {
                workmsg = "";
                cmd = $"-y -i \"{workPath}\"  -c copy -crf 0 -r 60 \"{Path.ChangeExtension(workPath, ".mp4")}\"";
            }

            return cmd;
        }

        private string DrawText(string workPath)
        {
            // The audio is copied, so only the video is re-encoded with the drawtext options.
            var cmd = $"-y -i \"{workPath}\" {this.DrawTextCommand} -c:a copy -crf 0 -r 25 \"{Path.ChangeExtension(workPath, ".mp4")}\"";
            return cmd;
        }

        private void GetTemType()
        {
            // 模板分类：显示名称，提交时取分类Id（SelectedValue）
            var res = API.调用接口("/Home/Index/GetTemplateCategory", new
            {
            });
            if (res["code"]?.Value<int>() != 1)
            {
                this.ShowFloatingMessage((string)res["Message"]);
                return;
            }
            var types = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            foreach (var item in (JArray)res["data"])
            {
                types.Add(new System.Collections.Generic.KeyValuePair<string, string>(item["id"].ToString(), item["name"].ToString()));
            }
            cbbType.DisplayMember = "Value";
            cbbType.ValueMember = "Key";
            cbbType.DataSource = types;
        }

        /// <summary>
        /// 初始化模板信息
        /// </summary>
        private void InitTemplateInfo()
        {
        }

        private void VideoBatch_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                GetTemType();
            }
        }

        private void pic_back_Click(object sender, EventArgs e)
        {
            // The close check runs only once templateData has been loaded; otherwise the form
            // closes at once.
            if(templateData!=null)
            {
                int viceoCount = -1;
                for (int i = 0; i < templateData.Count; i++)
                {
                    // With 3 controls in the panel this looks for an entry whose scene is
                    // "scene2"; a match blocks closing and asks the user to delete that scene
                    // first.
                    if (templateData[i]["scene"].ToString() == "scene" + (template_panle.Controls.Count - 1))
                    {
                        viceoCount = i;
                        break;
                    }
                }

                if (viceoCount != -1)
                {
                    this.ShowFloatingMessage($"请先删除第{template_panle.Controls.Count - 1}个场景");
                    return;
                }
            }


         
            this.Close();
        }

        private void btnAddScene_Click(object sender, EventArgs e)
        {
            // Each new scene row gets this form as FatherControl so it can reach back to the
            // creator.
            template_panle.Controls.Add(new  TikTokHelper.V2.Parts.Video.VideoTemplateCreator_Item()
            {
                FatherControl = this,
                Margin = new Padding(0, 0, 0, 10),
                Dock = DockStyle.Top,
            });
            // The remove and preview buttons are on while the panel holds two or more controls
            // after the change; with one or none they are off, so the last scene stays.
            if (template_panle.Controls.Count >= 2)
            {
                btnRemoveScene.Enabled = btnView.Enabled = true;
            }
            else
            {
                btnRemoveScene.Enabled = btnView.Enabled = false;
            }
        }

        private void btnRemoveScene_Click(object sender, EventArgs e)
        {
            // The break makes this remove only the last control; on an empty panel the loop body
            // never runs.
            for (int i = template_panle.Controls.Count - 1; i >= 0; i--)
            {
                template_panle.Controls.RemoveAt(i);
                break;
            }
            // Uses the same two-or-more rule as btnAddScene_Click.
            if (template_panle.Controls.Count >= 2)
            {
                btnRemoveScene.Enabled = btnView.Enabled = true;
            }
            else
            {
                btnRemoveScene.Enabled = btnView.Enabled = false;
            }
        }

        private void Template_panle_ControlRemoved(object sender, ControlEventArgs e)
        {
           
        }

        private void btnSelectMusic_Click(object sender, EventArgs e)
        {
            var file = OpenFile("音乐文件 (*.mp3;*.wav;*.m4a)|*.mp3;*.wav;*.m4a");
            if (string.IsNullOrEmpty(file)) return;
            this.txtMusic.Text = file;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // 预览提交时生成的模板视频 template.mp4
            if (!File.Exists(this.SuccessVideoUrl))
            {
                this.ShowFloatingMessage("请先提交生成模板视频");
                return;
            }
            new TikTokHelper.V2.Forms.Video.VideoPreview(this.SuccessVideoUrl) { Title = "模板预览" }.Show();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole synchronous Submit call, so a second click
            // cannot start a second submit; if Submit throws, it is not enabled again.
            btnSubmit.Enabled = false;
            Submit();
            btnSubmit.Enabled = true;
        }

        /// <summary>
        /// Returns the upload address from GetUploadUrlOutnet, or the literal "error" when the
        /// extension has no MIME mapping, so callers must check for that string.
        /// </summary>
        public async Task<string> UploadFileHttpRequest(string FileName, string UploadFilePath)
        {
            var ext = Path.GetExtension(FileName);
            var mime = AlibabaCloud.SDK.Alimt20181012.Utils.MimeUtil.GetMimeType(Path.GetExtension(FileName));
            // MimeUtil gives application/octet-stream for an extension it does not know, which
            // this method treats as unsupported; the last message is skipped for ".idr".
            if (mime == "application/octet-stream")
            {
                MessageBox.Show($"请添加{ext}对应的映射关系");
                MessageBox.Show("添加位置"+$"AlibabaCloud.SDK.Alimt20181012.Utils.MimeUtil.GetMimeType(\"{ext}\")");
                if (ext != ".idr")   MessageBox.Show("请添加后重新提醒研发-小王，还要重新打包客户端，给客户更新。");
                return "error";
            }

            //此处生成的分片是假数据，目的是为了返回外网上传的url
            var data = new byte[1] { 127 };

            //假数据，用来返回紧接着的外网上传url
            var ApiUrl = $"/alimt/media-samples/{UploadFilePath}" + FileName + "?partNumber=1&sequential=False&uploads";
            // UploadFilePath is joined directly to FileName, so it must end with "/" when it names
            // a folder.
            var result = await TKSDK.AliHelper.AliHelperV2.client.HttpPostAsync(ApiUrl, data: data, filename: FileName, contenttype: mime);
            //获取外网上传url
            var successUrl = "";
            // GetUploadUrlOutnet runs on a worker task and is awaited, so the UI thread is not
            // blocked while the address is worked out.
            await Task.Factory.StartNew(() =>
            {
                successUrl = AliHelperV2.client.GetUploadUrlOutnet(result);
            });
            return successUrl;
        }

        private void btnSelectBeginVideo_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns an empty name, and the current intro path is kept.
            var file = OpenFile("视频文件 (*.mp4)|*.mp4;");
            if (string.IsNullOrEmpty(file)) return;
            this.txtBeginVideo.Text = file;
        }

        private void btnSelectEndVideo_Click(object sender, EventArgs e)
        {
            var file = OpenFile("视频文件 (*.mp4)|*.mp4;");
            if (string.IsNullOrEmpty(file)) return;
            this.txtEndVideo.Text = file;
        }
    }
}
