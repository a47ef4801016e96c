/*
 * A card control that shows one video template (its cover, duration, scene count and author) and
 * offers three actions on it. The host fills in the public properties. SceneCount must be set
 * before Duration, because the Duration setter parses SceneCount and divides by it. "Use template"
 * runs on a worker task: it either builds the editor input from the server's share detail, or
 * downloads, unpacks and checks the template zip, and then opens VideoEditForm modally on the UI
 * thread. "View video" writes the template's files, data videos and a rewritten JSON under
 * Configs.UserTemplatePath, passes the paths to a PluginEditForm host and shows a VideoPreview.
 * The third button either runs a folder selection or loads the scenes for editing.
 */
using System;
using System.Windows.Forms;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Forms.Video;
using MetroFramework;
using TikTokHelper.V2.Helper;
using TikTokHelper.Tools.DataHelper;
using TikTokHelper.V2.Objects;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using TikTokHelper.V2.Script;
using TikTokHelper.V2.Server.API;
using Path = System.IO.Path;

namespace TikTokHelper.V2.Parts.Tools
{
    /// <summary>
    /// The fields below hold the template record as plain strings. Only the setters for SceneCount,
    /// Duration, MemberName and Cover touch the UI.
    /// </summary>
    public partial class VideoTemplateDetail : BaseControls
    {
        string mCatId = "";
        string mTid = "";
        string mTitle = "";
        /// <summary>
        /// BeginVideo and EndVideo are joined with "|" into AmFilename when the scene editor is
        /// opened.
        /// </summary>
        string mBeginVideo = "";
        string mEndVideo = "";
        string mSceneCount = "";
        string mDuration = "";
        /// <summary>
        /// Preview video address. The view action downloads it to {Tid}.mp4, and its file name
        /// without extension, plus ".json", is the text replaced inside the template JSON.
        /// </summary>
        string mVideoUrl = "";
        string mMusicUrl = "";
        /// <summary>
        /// Template JSON text. It is parsed as AmRoot for its resources, passed to
        /// Node.Verify_Build_Script, and pretty-printed and rewritten to {Tid}.json.
        /// </summary>
        string mTemplateData = "";

        /// <summary>
        /// Address of the template zip for the download path. It is also the base that
        /// Utils.ExeUrlPath combines with "data" and each resource path.
        /// </summary>
        string mExeData = "";

        //是否是分享者上传的视频--IsCreator字段为0 ,不需要模板文件，可以直接编辑
        string mIsCreator = "";

        string mMemberName = "";

        private System.ComponentModel.IContainer components = null;
        private global::MaterialSkin.Controls.MaterialCard materialCard1;
        private global::MaterialSkin.Controls.MaterialButton btnUseTemplate;
        private System.Windows.Forms.PictureBox pic_cover;
        private global::MaterialSkin.Controls.MaterialButton btnViewTemplate;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label lab_Duration;
        private global::MaterialSkin.Controls.MaterialButton btnEidt;
        private System.Windows.Forms.Label lab_MemberName;

        public string Tid
        {
            get { return mTid; }
            set { mTid = value; }
        }

        /// <summary>
        /// 模板分类ID
        /// </summary>
        public string CatId
        {
            get { return mCatId; }
            set { mCatId = value; }
        }

        /// <summary>
        /// 模板标题
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        /// <summary>
        /// 开头视频片段，在路径为{NODE_USER_ROOT}/data/template/{0}/begin/{模板Id}/下载
        /// </summary>
        public string BeginVideo
        {
            get { return mBeginVideo; }
            set { mBeginVideo = value; }
        }

        /// <summary>
        /// 结尾视频片段，在路径为{NODE_USER_ROOT}/data/template/{0}/end/{模板Id}/下载
        /// </summary>
        public string EndVideo
        {
            get { return mEndVideo; }
            set { mEndVideo = value; }
        }

        /// <summary>
        /// 封面预览图，在sys表的NODE_CDN_QINIU下
        /// </summary>
        public string Cover
        {
            // Write-only: the picture box loads the image from this location and shows its
            // InitialImage meanwhile. The value itself is not stored anywhere.
            set
            {
                pic_cover.ImageLocation = value;
            }
        }

        /// <summary>
        /// 视频预览地址
        /// </summary>
        public string VideoUrl
        {
            get { return mVideoUrl; }
            set
            {
                mVideoUrl = value;
            }
        }

        /// <summary>
        /// 背景音乐，在路径为{NODE_USER_ROOT}/data/template/{0}/video/{模板Id}下载
        /// </summary>
        public string MusicUrl
        {
            get { return mMusicUrl; }
            set { mMusicUrl = value; }
        }

        /// <summary>
        /// 场景数
        /// </summary>
        public string SceneCount
        {
            get { return mSceneCount; }
            set
            {
                mSceneCount = value;
                // Writes a provisional summary with the current duration. The Duration setter then
                // replaces it with a per-scene average.
                labInfo.Text = $"{mSceneCount}个场景 {mDuration}s";
            }
        }

        /// <summary>
        /// 时长
        /// </summary>
        public string Duration
        {
            get { return mDuration; }
            set
            {
                mDuration = value;
                lab_Duration.Text = $"{mDuration}s";
                // Example: Duration "12" with SceneCount "4" gives 12 / 4 = 3 and the label "4个场景
                // 3s / 场景". Non-numeric duration text updates only lab_Duration and leaves the
                // SceneCount summary in place.
                double duraiton = 0;

                if (double.TryParse(value, out duraiton))
                {
                    // SceneCount must already hold a number here, because double.Parse throws on
                    // empty or non-numeric text.
                    var sceneCount = double.Parse(SceneCount);
                    // Rounded to two decimals; for example 10 / 3 shows as 3.33.
                    var aveDuration = Math.Round(duraiton / sceneCount, 2);
                    labInfo.Text = $"{sceneCount}个场景 {aveDuration}s / 场景";
                }
            }
        }

        /// <summary>
        /// 模板信息
        /// </summary>
        public string TemplateData
        {
            get { return mTemplateData; }
            set { mTemplateData = value; }
        }

        /// <summary>
        /// 可执行文件信息
        /// </summary>
        public string ExeData
        {
            get { return mExeData; }
            set { mExeData = value; }
        }

        public string IsCreator
        {
            get { return mIsCreator; }
            set { mIsCreator = value; }
        }

        public string MemberName
        {
            get { return mMemberName; }
            set
            {
                mMemberName = value;
                lab_MemberName.Text = $"模板来源：{mMemberName}";
            }
        }

        public VideoTemplateDetail()
        {
            InitializeComponent();
            this.VisibleChanged += VideoTemplateDetail_VisibleChanged;
            // The border is redrawn on every paint, on top of the card's own painting.
            this.Paint += VideoTemplateDetail_Paint;
        }

        /// <summary>
        /// Disables both action buttons, then does all network and disk work on a pool thread.
        /// Every exit path, whether success, each validation failure or an exception, re-enables
        /// the two buttons.
        /// </summary>
        private void btnUseTemplate_Click(object sender, EventArgs e)
        {
            btnUseTemplate.Enabled = false;
            btnViewTemplate.Enabled = false;

            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (mIsCreator == "0")
                    {
                        var req = xmpService.UserShareVideoDetail(mTid);

                        if (req.IsSuccess)
                        {
                            var list = req.Data;

                            // Builds the editor input straight from the server's detail fields. No
                            // files are downloaded on this branch.
                            var info = new AmRoot
                            {
                                AmFilename = list.AmFilename,
                                AmPath = list.AmPath,
                                AvClarity = list.AvClarity,
                                AvExt = list.AvExt,
                                AvFilename = list.AvFilename,
                                AvPath = list.AvPath,
                                AvResolution = list.AvResolution,
                                VTypeId = 999
                            };

                            // ShowDialog blocks inside Invoke, so the buttons come back only after
                            // the editor window is closed.
                            this.FindForm().Invoke(new Action(() =>
                            {
                                new VideoEditForm(info, "1", mTid)
                                {
                                    TopMost = true
                                }.ShowDialog();
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                        }
                        else
                        {
                            Message.Warning($"{req.Message}");
                            this.FindForm().Invoke(new Action(() =>
                            {
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                        }
                    }
                    else
                    {
                        // A fresh GUID names both the zip and its extraction folder, so repeated
                        // uses of the same template do not overwrite earlier downloads.
                        var templateName = Guid.NewGuid().ToString();

                        var compressName = Path.Combine(Configs.UserTemplatePath, $"{templateName}.zip");

                        var templatePathName = Path.Combine(Configs.UserTemplatePath, templateName);

                        if (Directory.Exists(templatePathName) == false)
                        {
                            Directory.CreateDirectory(templatePathName);
                        }

                        using (var wc = new WebClient())
                        {
                            // This download is synchronous on the worker thread. A network failure
                            // throws and is handled by the outer catch.
                            wc.DownloadFile(mExeData, compressName);
                        }

                        var compress = new CompressHelper();

                        if (!File.Exists(compressName))
                        {
                            this.FindForm().Invoke(new Action(() =>
                            {
                                MetroMessageBox.Show(this.FindForm(), "模板文件错误，请联系客服。", "模板", MessageBoxButtons.OK);
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                            return;
                        }

                        try
                        {
                            // Extraction errors are caught separately so the user sees a
                            // template-specific message instead of the raw exception.
                            compress.Decompress(compressName, templatePathName);

                        }
                        catch (Exception)
                        {
                            this.FindForm().Invoke(new Action(() =>
                            {
                                MetroMessageBox.Show(this.FindForm(), "模板文件错误，请更换模板重试。", "模板", MessageBoxButtons.OK);
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                            return;
                        }

                        // The zip is removed only after a successful extraction. On the failure
                        // paths above it stays on disk.
                        File.Delete(compressName);

                        // Only top-level files are scanned, since GetFiles is not recursive. The
                        // first video file, in whatever order GetFiles returns them, names the
                        // job.
                        List<string> videoFile = Directory.GetFiles(templatePathName).Where(s => Utils.IsVideoFile(s)).ToList();

                        if (videoFile.Count <= 0)
                        {
                            this.FindForm().Invoke(new Action(() =>
                            {
                                MetroMessageBox.Show(this.FindForm(), "模板文件不完整，请更换模板重试。", "模板", MessageBoxButtons.OK);
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                            return;
                        }

                        // Example: ".../abc.mp4" gives videoName "abc". That name becomes the
                        // jobId and the basis of "abc.mp4" and "abc_fit.mp4" below.
                        var videoName = Path.GetFileNameWithoutExtension(videoFile[0]);

                        // The build script must pass this check before the music lookup runs. On
                        // failure its hint text is shown unchanged.
                        var verify = Node.Verify_Build_Script(new RenderRequest()
                        {
                            jobId = videoName,
                            data = new VideoObj() { template = mTemplateData, json = videoName }
                        }, this);

                        if (!verify.pass)
                        {
                            this.FindForm().Invoke(new Action(() =>
                            {
                                MetroMessageBox.Show(this.FindForm(), verify.hint, "模板", MessageBoxButtons.OK);
                                btnUseTemplate.Enabled = true;
                                btnViewTemplate.Enabled = true;
                            }));
                            return;
                        }

                        // amPath.Data is used as the full music path; only its file name goes into
                        // AmFilename.
                        var amPath = Node.Engin_Verify_Music_Exist(new RenderRequest { jobId = videoName });

                        var info = new AmRoot
                        {
                            AmFilename = Path.GetFileName(amPath.Data),
                            AmPath = amPath.Data,
                            AvClarity = videoName + ".mp4",
                            AvExt = "mp4",
                            AvFilename = videoName + "_fit.mp4",
                            AvPath = Configs.UserHelperVideoPath,
                            AvResolution = Configs.Resolution,
                            VTypeId = 3
                        };

                        this.FindForm().Invoke(new Action(() =>
                        {
                            new VideoEditForm(info, "1", mTid)
                            {
                                TopMost = true
                            }.ShowDialog();

                            btnUseTemplate.Enabled = true;
                            btnViewTemplate.Enabled = true;
                        }));
                    }

                }
                catch (Exception ex)
                {
                    // Any exception on either branch ends here with the full exception text shown.
                    Message.Error(ex.ToString());
                    this.FindForm().Invoke(new Action(() =>
                    {
                        btnUseTemplate.Enabled = true;
                        btnViewTemplate.Enabled = true;
                    }));
                }
            });
        }

        private void VideoTemplateDetail_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void VideoTemplateDetail_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel outline inset by one pixel. For example, a 165×235 control gets a
            // rectangle at (1,1) sized 163×233.
            using (var pen = new Pen(Color.FromArgb(207, 210, 216)))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            }
        }

        /// <summary>
        /// Everything except the JSON rewrite runs on the UI thread, and the downloads are
        /// synchronous, so the window waits on each network call before the preview appears.
        /// </summary>
        private async void btnViewTemplate_Click(object sender, EventArgs e)
        {
            // Per-template folder named by Tid. An existing folder is first handed to
            // Node.Builtin_Delete_Dir, and then the files are written again.
            var templateFilePath = Path.Combine(Configs.UserTemplatePath, mTid);

            if (Directory.Exists(templateFilePath) == false)
            {
                Directory.CreateDirectory(templateFilePath);
            }
            else
            {
                var deleteDir = Node.Builtin_Delete_Dir(templateFilePath);
            }

            // A local function may be called before its declaration. These calls fetch the begin,
            // end and video files for this template, in that order.
            getUrlContent("begin");
            getUrlContent("end");
            getUrlContent("video");

            void getUrlContent(string type)
            {
                // The format string receives region, directory, type and Tid as arguments 0 to 3.
                // The last segment of the resulting path becomes the local file name.
                string url = string.Format(Configs.QINIU_API_DOWNLOAD_TMEPLATE_FILE, Configs.UserInfo.NODE_OSS_REGION, Configs.UserInfo.NODE_OSS_DIR, type, mTid);

                string templeFileName = Path.GetFileName(url);

                var result = OSSHelper.GetContent(url);

                string templeFilePath = Path.Combine(templateFilePath, templeFileName);

                // OSSHelper.GetContent returns text, so each file is saved as text.
                File.WriteAllText(templeFilePath, result);
            }

            // Data videos go to a sibling folder named "{Tid}+data"; for example, Tid "42" gives
            // "42+data".
            var dataFilePath = Path.Combine(Configs.UserTemplatePath, mTid + "+data");

            if (Directory.Exists(dataFilePath) == false)
            {
                Directory.CreateDirectory(dataFilePath);
            }

            try
            {
                // Any failure while parsing the resources or downloading them is swallowed by the
                // empty catch below, so the preview steps still run.
                var tJs = JsonHelper.Jsonstr2Obj<AmRoot>(this.TemplateData);

                foreach (var item in tJs.resources)
                {
                    // Only resources of type "video" are downloaded. Each keeps the file name and
                    // extension from its path.
                    if (item.type == "video")
                    {
                        var name = Path.GetFileNameWithoutExtension(item.path);

                        var ext = Path.GetExtension(item.path);

                        var url = Utils.ExeUrlPath(mExeData, "data", item.path);

                        var localFilePath = Path.Combine(dataFilePath, $"{name}{ext}");
                        using (WebClient dataClient = new WebClient())
                        {
                            dataClient.DownloadFile(url, localFilePath);
                        }

                        if (Configs.IsOpenEditNotice)
                        {
                            // The notice appears only for the resource whose base name is
                            // INSERT_NAME, and only while IsOpenEditNotice is on. Any answer other
                            // than OK switches it off and writes "false" to the config file.
                            if (name == "INSERT_NAME")
                            {
                                DialogResult result = Message.Confirm(this.FindForm(), "视频介绍", Configs.EditNoticeContent, "重新观看", "关闭提醒");
                                if (result != DialogResult.OK)
                                {
                                    Configs.IsOpenEditNotice = false;
                                    Configs.IniWriteValue("通用设置", "IsOpenEditNotice", $"{Configs.IsOpenEditNotice}".ToLower(), Configs.CONFIG_PATH);
                                }
                            }
                        }

                    }
                }
            }
            catch
            {

            }

            // The full preview is stored next to the per-template folder as {Tid}.mp4, and that
            // path is handed to the host below.
            var videoFilePath = Path.Combine(Configs.UserTemplatePath, $"{mTid}.mp4");

            var wc = new WebClient();
            wc.DownloadFile(mVideoUrl, videoFilePath);

            var templeJsonPath = Path.Combine(Configs.UserTemplatePath, $"{mTid}.json");

            // The JSON is pretty-printed and rewritten on a pool thread. The await resumes on the
            // UI thread before the host form is touched.
            await Task.Factory.StartNew(() =>
            {
                string templeContent = JsonHelper.Jsonstr2Formatstr(mTemplateData.Trim());

                string templeFileName = $"{Path.GetFileNameWithoutExtension(mVideoUrl)}.json";

                // Example: with mVideoUrl ".../demo.mp4" and Tid "42", every "demo.json" becomes
                // "42_play.mp4". The next replace then shortens any "+42_play.mp4" to "+42_play",
                // so the order of the two replaces matters.
                templeContent = templeContent.Replace(templeFileName, $"{mTid}_play.mp4");

                templeContent = templeContent.Replace($"+{mTid}_play.mp4", $"+{mTid}_play");

                File.WriteAllText(templeJsonPath, templeContent);
            });

            // Only a PluginEditForm host receives the local video and JSON paths. Other hosts get
            // just the preview window.
            if (this.FindForm() is PluginEditForm)
            {
                (this.FindForm() as PluginEditForm).TemplateVideoPath = videoFilePath;
                (this.FindForm() as PluginEditForm).TemplateFilePath = templeJsonPath;
            }

            // The mirror, speed and rotate callbacks are left empty, so those controls in the
            // preview have no effect here.
            var videoPreview = new VideoPreview()
            {
                VideoMirrorClick = () =>
                {
                },
                VideoSpeedChanged = () =>
                {
                },
                VideoRotateChanged = () =>
                {
                }
            };

            // OpenVideo is called with the remote address only when SaveTempPath differs from
            // UserTemplatePath.
            if (Configs.SaveTempPath != Configs.UserTemplatePath)
            {
                videoPreview.OpenVideo(mVideoUrl, 0);
            }

            videoPreview.StartPosition = FormStartPosition.CenterScreen;
            videoPreview.Text = "模板效果预览";

            // Show is non-modal, so the card stays usable and several preview windows can be open
            // at once.
            videoPreview.Show();
        }

        /// <summary>
        /// Wired to btnEidt. Which branch runs depends on whether Configs.SaveTempPath already
        /// equals Configs.UserTemplatePath.
        /// </summary>
        private void materialButton1_Click(object sender, EventArgs e)
        {
            if (Configs.SaveTempPath != Configs.UserTemplatePath)
            {
                Utils.SelectFolder(pass =>
                {
                    if (pass)
                    {
                        // After a successful selection, UserTemplatePath is written as
                        // SaveTempPath in the config file.
                        Configs.IniWriteValue("通用设置", "SaveTempPath", Configs.UserTemplatePath, Configs.CONFIG_PATH);
                    }
                });
            }
            else
            {
                btnUseTemplate.Enabled = false;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var req = xmpService.TemplateByScene(new XmpBean { tid = mTid });

                        if (req.IsSuccess)
                        {
                            var reqScene = req.Data;

                            // The editor opens only when the server returns at least one scene.
                            if (reqScene.Count > 0)
                            {
                                // This flag is set before the editor opens, and this method never
                                // clears it.
                                Configs.IsEditTemplate = true;

                                // Each scene's index and desc map to index and text. AmPath points
                                // under Configs.UserTemplatesPath, not UserTemplatePath, and
                                // AvClarity is fixed at "1080P".
                                var info = new AmRoot
                                {
                                    Tid = mTid,
                                    AmFilename = $"{BeginVideo}|{EndVideo}",
                                    AmPath = Path.Combine(Configs.UserTemplatesPath, mTid),
                                    AvClarity = "1080P",
                                    AvFilename = mTitle,
                                    AvPath = $"{Configs.UserTemplatePath}",
                                    Scenes = reqScene.Select(c => new Scenes()
                                    {
                                        index = c.index,
                                        text = c.desc
                                    }
                                    ).ToList(),
                                };

                                this.FindForm().Invoke(new Action(() =>
                                {

                                    new VideoEditForm(info, "1", mTid)
                                    {
                                        TopMost = true
                                    }.ShowDialog();

                                    btnUseTemplate.Enabled = true;
                                }));
                            }
                        }

                        if (!req.IsSuccess || req.Data.Count <= 0)
                        {
                            this.FindForm().Invoke(new Action(() =>
                            {
                                btnUseTemplate.Enabled = true;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        Message.Error(ex.ToString());
                        this.FindForm().Invoke(new Action(() =>
                        {
                            btnUseTemplate.Enabled = true;
                        }));
                    }
                });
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.materialCard1 = new global::MaterialSkin.Controls.MaterialCard();
            this.btnEidt = new global::MaterialSkin.Controls.MaterialButton();
            this.btnUseTemplate = new global::MaterialSkin.Controls.MaterialButton();
            this.btnViewTemplate = new global::MaterialSkin.Controls.MaterialButton();
            this.labInfo = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.lab_Duration = new System.Windows.Forms.Label();
            this.pic_cover = new System.Windows.Forms.PictureBox();
            this.lab_MemberName = new System.Windows.Forms.Label();
            this.materialCard1.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.White;
            this.materialCard1.BackgroundImage = global::TikTokHelper.Properties.Resources.ICONO_Share_bg;
            this.materialCard1.Controls.Add(this.lab_MemberName);
            this.materialCard1.Controls.Add(this.btnEidt);
            this.materialCard1.Controls.Add(this.btnUseTemplate);
            this.materialCard1.Controls.Add(this.btnViewTemplate);
            this.materialCard1.Controls.Add(this.labInfo);
            this.materialCard1.Controls.Add(this.labName);
            this.materialCard1.Controls.Add(this.lab_Duration);
            this.materialCard1.Controls.Add(this.pic_cover);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Location = new System.Drawing.Point(0, 0);
            this.materialCard1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.materialCard1.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(10, 8, 10, 0);
            this.materialCard1.Size = new System.Drawing.Size(165, 235);
            this.materialCard1.TabIndex = 1;
            this.materialCard1.TabStop = false;
            // 
            // btnEidt
            // 
            this.btnEidt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEidt.BackColor = System.Drawing.Color.White;
            this.btnEidt.ButtonColor = System.Drawing.Color.White;
            this.btnEidt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEidt.Depth = 0;
            this.btnEidt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btnEidt.HighEmphasis = true;
            this.btnEidt.Icon = null;
            this.btnEidt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEidt.Location = new System.Drawing.Point(80, 30);
            this.btnEidt.Margin = new System.Windows.Forms.Padding(0);
            this.btnEidt.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.btnEidt.Name = "btnEidt";
            this.btnEidt.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnEidt.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnEidt.Size = new System.Drawing.Size(70, 27);
            this.btnEidt.TabIndex = 5;
            this.btnEidt.Text = "详情/预览";
            this.btnEidt.Type = global::MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnEidt.UseAccentColor = false;
            this.btnEidt.UseCustomBackColor = true;
            this.btnEidt.UseVisualStyleBackColor = false;
            this.btnEidt.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // btnUseTemplate
            // 
            this.btnUseTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUseTemplate.BackColor = System.Drawing.Color.White;
            this.btnUseTemplate.ButtonColor = System.Drawing.Color.White;
            this.btnUseTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUseTemplate.Depth = 0;
            this.btnUseTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btnUseTemplate.HighEmphasis = true;
            this.btnUseTemplate.Icon = null;
            this.btnUseTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUseTemplate.Location = new System.Drawing.Point(10, 196);
            this.btnUseTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUseTemplate.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.btnUseTemplate.Name = "btnUseTemplate";
            this.btnUseTemplate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnUseTemplate.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnUseTemplate.Size = new System.Drawing.Size(70, 36);
            this.btnUseTemplate.TabIndex = 4;
            this.btnUseTemplate.Text = "使用模板";
            this.btnUseTemplate.Type = global::MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnUseTemplate.UseAccentColor = false;
            this.btnUseTemplate.UseCustomBackColor = true;
            this.btnUseTemplate.UseVisualStyleBackColor = false;
            this.btnUseTemplate.Click += new System.EventHandler(this.btnUseTemplate_Click);
            // 
            // btnViewTemplate
            // 
            this.btnViewTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnViewTemplate.BackColor = System.Drawing.Color.White;
            this.btnViewTemplate.ButtonColor = System.Drawing.Color.White;
            this.btnViewTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewTemplate.Depth = 0;
            this.btnViewTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btnViewTemplate.HighEmphasis = true;
            this.btnViewTemplate.Icon = null;
            this.btnViewTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewTemplate.Location = new System.Drawing.Point(85, 196);
            this.btnViewTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.btnViewTemplate.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.btnViewTemplate.Name = "btnViewTemplate";
            this.btnViewTemplate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnViewTemplate.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnViewTemplate.Size = new System.Drawing.Size(70, 36);
            this.btnViewTemplate.TabIndex = 3;
            this.btnViewTemplate.Text = "观看视频";
            this.btnViewTemplate.Type = global::MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnViewTemplate.UseAccentColor = false;
            this.btnViewTemplate.UseCustomBackColor = true;
            this.btnViewTemplate.UseVisualStyleBackColor = false;
            this.btnViewTemplate.Click += new System.EventHandler(this.btnViewTemplate_Click);
            // 
            // labInfo
            // 
            this.labInfo.Location = new System.Drawing.Point(10, 162);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(142, 30);
            this.labInfo.TabIndex = 2;
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(10, 132);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(142, 30);
            this.labName.TabIndex = 1;
            // 
            // lab_Duration
            // 
            this.lab_Duration.Location = new System.Drawing.Point(2, 10);
            this.lab_Duration.Name = "lab_Duration";
            this.lab_Duration.Size = new System.Drawing.Size(50, 14);
            this.lab_Duration.TabIndex = 5;
            this.lab_Duration.Text = "Time";
            this.lab_Duration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pic_cover
            // 
            this.pic_cover.InitialImage = global::TikTokHelper.Properties.Resources.ImageDefault;
            this.pic_cover.Location = new System.Drawing.Point(10, 24);
            this.pic_cover.Name = "pic_cover";
            this.pic_cover.Size = new System.Drawing.Size(60, 98);
            this.pic_cover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_cover.TabIndex = 0;
            this.pic_cover.TabStop = false;
            // 
            // lab_MemberName
            // 
            this.lab_MemberName.Location = new System.Drawing.Point(10, 102);
            this.lab_MemberName.Name = "lab_MemberName";
            this.lab_MemberName.Size = new System.Drawing.Size(142, 30);
            this.lab_MemberName.TabIndex = 1;
            // 
            // VideoTemplateDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.materialCard1);
            this.Name = "VideoTemplateDetail";
            this.Size = new System.Drawing.Size(165, 235);
            this.materialCard1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_cover)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
