/*
 * Builds a text-to-speech panel that turns lines of text into speech requests. The constructor
 * reads the voice catalogue JSON from disk once into aliVoicejson, and aliyunVoice renders one
 * category of it as cards of clickable labels in panel2; the category labels re-render other
 * catalog keys. Clicking a voice label stores its text in voiceName. Start gathers lines from the
 * chosen text file or from the text box, sizes the progress bar to the line count and hands the
 * work to TemporaryUtil.TaskWork, whose per-item delegate calls ChangeVideo and then tts. The JSON
 * string, voiceName, emotion and the rate fields are shared between the UI handlers and that
 * per-item callback.
 */
using MaterialSkin.Controls;
using MetroFramework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TikTokHelper.MyForms.UC;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.TKSDK.UCData;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_AliTTS : BaseControls
    {
        #region 全局变量

        /// <summary>
        /// Holds the manager returned by TemporaryUtil.TaskWork; each press of Start replaces it
        /// with a new one.
        /// </summary>
        TKSDK.JobHelper.QueueManager taskManager;

        /// <summary>
        /// Cleared when a run starts and set by StopWork.
        /// </summary>
        bool isStop;


        /// <summary>
        /// voiceName comes from the last voice label clicked; emotion is looked up again from the
        /// catalogue by voiceName before each synthesis or test, and is null when no entry has that
        /// name.
        /// </summary>
        string voiceName, emotion;

        /// <summary>
        /// speech_rate and pitch_rate are re-read from the track bars in ChangeVideo and in the
        /// test handler. volume changes only when the slider is scrolled, so it stays at its
        /// default 0 until then.
        /// </summary>
        int volume, speech_rate, pitch_rate;

        string testText;

        /// <summary>
        /// One entry per line of input; its length sets both the progress bar maximum and the task
        /// count passed to TaskWork.
        /// </summary>
        string[] fileTxt;

        /// <summary>
        /// Raw catalogue text, parsed again with JObject.Parse on every lookup instead of being
        /// kept as a JObject.
        /// </summary>
        string aliVoicejson;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialLabel labFolder;
        private MaterialLabel materialLabel2;
        private FolderSelect folderSelect_OutPut;
        private MaterialLabel materialLabel1;
        private MaterialProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private MaterialButton btnStop;
        private MaterialButton btnStart;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private FileSelect fileSelect1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private MaterialLabel materialLabel3;
        private MaterialLabel materialLabel4;
        private MaterialLabel materialLabel5;
        private MaterialLabel materialLabel6;
        private MaterialLabel materialLabel7;
        private MaterialLabel materialLabel8;
        private MaterialLabel materialLabel9;
        private MaterialLabel materialLabel10;
        private MaterialLabel materialLabel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private MaterialLabel materialLabel13;
        private MaterialLabel materialLabel14;
        private MaterialLabel materialLabel12;
        private MaterialLabel materialLabel15;
        private MaterialLabel materialLabel16;
        private MaterialLabel materialLabel17;
        private MaterialSlider Slider_Volume;
        private System.Windows.Forms.Panel panel3;
        private MaterialLabel lab_pitch_rate;
        private System.Windows.Forms.TrackBar Bar_pitch_rate;
        private System.Windows.Forms.Panel panel4;
        private MaterialLabel lab_speech_rate;
        private System.Windows.Forms.TrackBar Bar_speech_rate;
        private MaterialButton btnTest;
        #endregion

        #region 事件

        public Tool_AliTTS()
        {
            InitializeComponent();

            #region 样式
            logoBox1.StyleColorChange(ConfigUtil.SkinConfig.MainColor.GetColor());

            labFolder.StyleChange(null, LabType.FolderLink, labFolder.Text);
            #endregion

            //读语音配置
            aliVoicejson = File.ReadAllText(Consts.aliTTSJsonPath);//语音配置文件路径
            // The "talk" category is shown by default.
            this.aliyunVoice("talk");

            #region 编辑器

            #region 输入框选择事件
            // Removing the handler before adding it keeps InputPathChange subscribed exactly once.
            fileSelect1.FileNameChanged -= InputPathChange;
            fileSelect1.FileNameChanged += InputPathChange;
            #endregion

            #region 输出路径

            // The output folder defaults to the configured video output path and can be changed by
            // the user.
            folderSelect_OutPut.FolderPath = ConfigUtil.SettingConfig.VideoOutputPath;
            #endregion

            #endregion

          
        }

        private void InputPathChange()
        {
            labFolder.Text = fileSelect1.FileName;
        }

        private void Tool_VideoRepair_Load(object sender, EventArgs e)
        {
            this.Text = "阿里云语音合成 - 开发中";
            logoBox1.Text = "阿里云语音合成 - 开发中";
            ConfigUtil.LogHelper.Info("进入工具-阿里云语音合成");
        }
        #endregion

        #region 获取阿里云语音
        /// <summary>
        /// Clears panel2 and adds one card per Voicelist entry whose catalog equals scene; for
        /// scene "girl" only entries with catalog "girl" are kept, and a scene with no match leaves
        /// the panel empty. Each kept entry must have name, code, category, category_name,
        /// demo_audio and developer keys and an integer error_code, or the ToString call throws on
        /// the missing token or int.Parse throws.
        /// </summary>
        private void aliyunVoice(string scene)
        {
            panel2.Controls.Clear();
            JObject root = JObject.Parse(aliVoicejson);
            // $.Voicelist[?(@.catalog=='talk')]
            //筛选指定参数的对象（一级对象）
            var voices = root["Voicelist"].Where(x => (string)x["catalog"] == scene);
            foreach (JToken voice in voices)
            {
                string name, code, emotion, category,category_name, demo_audio, language, developer;
                int error_code, is_pull;
                name = voice["name"].ToString();
                code = voice["code"].ToString();
                category = voice["category"].ToString();
                category_name = voice["category_name"].ToString();
                demo_audio = voice["demo_audio"].ToString();
                developer = voice["developer"].ToString();
                // int.Parse throws FormatException when error_code is not a whole number.
                error_code = int.Parse(voice["error_code"].ToString());
               
             //界面展示
             {
                    MaterialSkin.Controls.MaterialCard slidercard = new MaterialSkin.Controls.MaterialCard
                    {
                        Anchor = AnchorStyles.Top | AnchorStyles.Right,
                        BackColor = System.Drawing.Color.White,
                        Depth = 0,
                        Location = new System.Drawing.Point(5, 25),
                        Margin = new System.Windows.Forms.Padding(10),
                        MouseState = MaterialSkin.MouseState.HOVER,
                        Padding = new System.Windows.Forms.Padding(10),
                        Size = new System.Drawing.Size(50,20),
                       
                    };
                    // These locals hide the designer fields of the same names; they are new
                    // controls created for each card, not the designer ones.
                    MaterialSkin.Controls.MaterialLabel materialLabel11 = new MaterialSkin.Controls.MaterialLabel
                    {
                        AutoSize = true,
                        BackColor = System.Drawing.Color.Transparent,
                        Depth = 0,
                        Font = new System.Drawing.Font("微软雅黑", 9F),
                        ForeColor = System.Drawing.SystemColors.MenuHighlight,
                        Location = new System.Drawing.Point(56, 6),
                        MouseState = MaterialSkin.MouseState.HOVER,
                        Name = name,
                        Size = new System.Drawing.Size(11, 12),
                        Text = name,
                        Tag = new { url = demo_audio },
                        Anchor = AnchorStyles.Top | AnchorStyles.Right
                    };

                    // The coloured label of each card is routed to em_click, while the plain label
                    // below selects the voice.
                    materialLabel11.Click += new System.EventHandler(em_click);

                    MaterialSkin.Controls.MaterialLabel materialLabel2 = new MaterialSkin.Controls.MaterialLabel
                    {
                        Anchor = AnchorStyles.Top | AnchorStyles.Right,
                        AutoSize = true,
                        BackColor = System.Drawing.Color.Transparent,
                        Depth = 0,
                        Font = new System.Drawing.Font("微软雅黑", 9F),
                        Location = new System.Drawing.Point(3, 3),
                        MouseState = MaterialSkin.MouseState.HOVER,
                        Name = name,
                        Size = new System.Drawing.Size(40, 12),
                        Tag = new { url = demo_audio },
                        Text = name
                    };
                    slidercard.Controls.Add(materialLabel2);
                    slidercard.Controls.Add(materialLabel11);

                    #region 事件绑定

                    materialLabel2.Click -= Lb_Click;

                    materialLabel2.Click += new System.EventHandler(this.Lb_Click);
                    #endregion

                    // This margin replaces the one set in the card's initializer.
                    slidercard.Margin = new Padding(15, 5, 5, 5);
                    this.panel2.Controls.Add(slidercard);
                }
            }
        }
        #endregion

        #region  发音人事件
        /// <summary>
        /// Stores the clicked label's text as the voice to use and colours it with the skin's
        /// accent colour. Labels clicked earlier keep that colour, so several can look selected
        /// while only the last click counts.
        /// </summary>
        private void Lb_Click(object sender, EventArgs e)
        {
            MaterialSkin.MaterialSkinManager materialSkinManager1 = MaterialSkin.MaterialSkinManager.Instance;

            var current = (MaterialLabel)sender;

            this.voiceName = current.Text;
            current.ForeColor = materialSkinManager1.ColorScheme.AccentColor;
        }
        #endregion

        #region 试听
        private void em_click(object sender, EventArgs e)
        {
            var current = (MaterialLabel)sender;
        }
        #endregion

        #region 拉起语音合成
        private void btnStart_Click(object sender, EventArgs e)
        {
            #region 检验合规性

            // The output folder is checked before any input is read, so a missing folder stops the
            // run with a logged error and a message.
            if (!Directory.Exists(folderSelect_OutPut.FolderPath))
            {
                string Tips = folderSelect_OutPut.Description + "不存在";
                ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                MessageBox.Show(Tips);
                return;
            }
            #endregion

            //检验快捷输入框的内容
            if (fileSelect1.FileName == "请选择文本文件")
            {
                //检验输入框的内容

                if (string.IsNullOrWhiteSpace(material_Txt1.Text))
                {
                    string Tips = "无工作可做 - " + labFolder.Text;
                    ConfigUtil.LogHelper.Error(Tips, new Exception(Tips));
                    MessageBox.Show(Tips);
                    return;
                }
                else
                {
                    //检验快捷输入框的内容

                    fileTxt = new String[this.material_Txt1.Lines.Length];
                    fileTxt = material_Txt1.Lines;
                }

            }
            else
            {
                //检验读取的文件
                if (!File.Exists(fileSelect1.FileName))
                {
                    ConfigUtil.LogHelper.Error("传入的文件不存在", new Exception("传入的文件不存在"));
                    MessageBox.Show($"传入的文件不存在");
                    return;
                }
                else
                {
                    //检验读取的文件：文件内容可能为空，可能读取文件失败
                    fileTxt = File.ReadAllLines(fileSelect1.FileName);
                    if (fileTxt.Length <= 0)
                    {
                        MessageBox.Show($"传入的文件为空");
                        return;
                    }
                }

            }



            #region  重处开始
            this.isStop = false;

            progressBar1.CoverColor = ColorTranslator.FromHtml(ConfigUtil.SkinConfig.BarbarColor);

            progressBar1.ProgressColor = ConfigUtil.SkinConfig.MainColor.GetColor();

            progressBar1.Minimum = 0;

            // With a maximum equal to the line count, the index+1 update below reaches the maximum
            // on the last line; three lines give values 1, 2 and 3.
            progressBar1.Maximum = fileTxt.Length;

            progressBar1.Value = 0;

            ConfigUtil.LogHelper.Info("调用阿里云语音合成");

            // TaskWork gets, in order, the UI task hook, the per-item work, the progress update,
            // the status text update and the item count.
            taskManager =
             TemporaryUtil.TaskWork(
                 value => this.TemporaryUI_Task(value),
                 value => ChangeVideo(value.ToString(), value),
                 (value) => this.progressBar1.Value = value.index + 1, 
                 value => this.materialLabel1.Text = $"正在处理第{value}个配音",
                 fileTxt.Length);
            #endregion
        }
        /// <summary>
        /// 合成处理
        /// </summary>
        /// <param name="txtContent"></param>
        /// <param name="index"></param>
        private void ChangeVideo(string txtContent, int index)
        {
            // The track bars are read at the start of every item, so moving them during a run
            // affects the items that follow.
            this.speech_rate = Bar_speech_rate.Value;
            this.pitch_rate = Bar_pitch_rate.Value;

            JObject root = JObject.Parse(aliVoicejson);
            var uco = root["Voicelist"].Where(x => (string)x["name"] == this.voiceName);

            // FirstOrDefault gives null when no catalogue entry has voiceName's name, and the
            // null-conditional chain then leaves emotion null instead of throwing.
            this.emotion = uco.FirstOrDefault()?["emotion"]?.ToString();
           
            // Blank or whitespace lines produce no request.
            if (string.IsNullOrWhiteSpace(txtContent))
            {
                return;
            }
            tts(txtContent);
        }
        #endregion

        #region 语音合成

        /// <summary>
        /// Builds the settings for one request: wav output at 16000 Hz, the text, the chosen voice
        /// or "xiaoyun" when none was picked, and the emotion found in ChangeVideo; asks Aliyun's
        /// speech synthesis for them and saves the audio. Returns the file, null when refused.
        /// </summary>
        private string tts(string txt)
        {
            //你好，欢迎使用阿里语音服务。
            string text = txt;
            string format="wav"; //合成音频格式: wav
            int sampleRate=16000;//合成音频采样率
            string cText = txt;   //合成文本
            string voice;
            string emotion = this.emotion;

            if (string.IsNullOrEmpty(this.voiceName))
            {
                voice = "xiaoyun";//发音人，包括"xiaoyun","ruoxi","aixia"等。
            }
            else
            {
                // 发音人传目录中的代码（code），不是显示名称
                voice = (string)JObject.Parse(aliVoicejson)["Voicelist"].First(x => (string)x["name"] == this.voiceName)["code"];
            }

            // The AliTtstemp folder under the application's startup folder is created on first
            // use.
            DirectoryInfo directory = new DirectoryInfo(Path.Combine(Application.StartupPath, "AliTtstemp"));

            if (!directory.Exists)
            {
                directory.Create();
            }
            string audioSaveFile= Path.Combine(directory.FullName, "Output_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".wav"); //保存音频文件路径
            if (File.Exists(audioSaveFile))
            {
                File.Delete(audioSaveFile);
            }

            // 阿里云语音合成（RESTful），服务地址读取 config.ini [Server] AliTtsUrl；成功时返回音频本身，失败时返回 JSON
            var settings = Properties.Settings.Default;
            string request = JsonConvert.SerializeObject(new { appkey = settings.AliyunAppKey ?? "", accessKeyId = settings.AliyunKeyId ?? "", accessKeySecret = settings.AliyunKeySecret ?? "", text, format, sample_rate = sampleRate, voice, speech_rate, pitch_rate });
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                byte[] audio = client.UploadData(Config.AliTtsUrl + "/stream/v1/tts", Encoding.UTF8.GetBytes(request));
                if (!(client.ResponseHeaders[HttpResponseHeader.ContentType] ?? "").StartsWith("audio/"))
                {
                    string tips = "阿里云语音合成失败：" + Encoding.UTF8.GetString(audio);
                    ConfigUtil.LogHelper.Error(tips, new Exception(tips));
                    return null;
                }
                File.WriteAllBytes(audioSaveFile, audio);
            }
            return audioSaveFile;
        }
        #endregion

        #region  停止工作
        /// <summary>
        /// Sets the flag and the status text; it does not touch taskManager.
        /// </summary>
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

        #region 其他
        //男
        private void materialLabel3_Click(object sender, EventArgs e)
        {
            // Each category label re-renders panel2 with one catalog key, and that key must match
            // the catalogue's catalog values exactly.
            this.aliyunVoice("talk");
        }

        //女
        private void materialLabel4_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("girl");
        }

        //方言
        private void materialLabel5_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("dialect");
        }

        //台湾
        private void materialLabel6_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("taiwan");
        }

        //外语
        private void materialLabel7_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("foreignLanguage");
        }

        //有声书
        private void materialLabel8_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("audiobook");
        }

        //新闻
        private void materialLabel9_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("news");
        }

        //娱乐
        private void materialLabel10_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("entertainment");
        }

        private void materialLabel11_Click(object sender, EventArgs e)
        {
            this.aliyunVoice("opera");
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            this.volume = this.Slider_Volume.Value;
        }

        private void Bar_speech_rate_Scroll(object sender, EventArgs e)
        {
            // One handler serves both track bars and tells them apart by control Name. Both bars
            // write speech_rate here, but ChangeVideo and the test handler re-read both bars, so
            // synthesis uses the bar values themselves.
            TrackBar current = (TrackBar)sender;

            this.speech_rate = current.Value;
            if (current.Name == "Bar_pitch_rate")
            {
                lab_pitch_rate.Text = "语调：" + current.Value.ToString();
            }
            else
            {
                lab_speech_rate.Text = "语速：" + current.Value.ToString();
            }
        }
        #endregion

        #region 测试语音

        /// <summary>
        /// Takes the trimmed text box contents as the test text and resolves the rates and emotion
        /// the same way ChangeVideo does; empty text shows a prompt and stops.
        /// </summary>
        private async void materialButton1_Click(object sender, EventArgs e)
        {

            testText = this.material_Txt1.Text.Trim();
            this.speech_rate = Bar_speech_rate.Value;
            this.pitch_rate = Bar_pitch_rate.Value;

            JObject root = JObject.Parse(aliVoicejson);
            var uco = root["Voicelist"].Where(x => (string)x["name"] == this.voiceName);

            this.emotion = uco.FirstOrDefault()?["emotion"]?.ToString();

            if (string.IsNullOrWhiteSpace(testText))
            {
                MessageBox.Show($"请输入文本");
                return;
            }
            else
            {
                string audio = await System.Threading.Tasks.Task.Run(() => tts(testText));
                if (audio != null)
                {
                    TikTokHelper.V2.Helper.MiscHelper.PlayVide(audio, "-nodisp -autoexit", IntPtr.Zero);
                }
            }

        }
        #endregion
    }
}
