/*
 * A control holding one prompt that generates a batch of images for it and shows them as clickable
 * pictures. The button handler reads the count, size and upscale choice from the host AI_BatchDraw
 * form and awaits CreateImageAsync. That method calls helper.TxtToImage once per image on a pool
 * thread and adds each result to flowImageList through Invoke. State marks a running batch or
 * upscaler setup, and IsCreateImage marks a finished batch; setBtn turns the pair into button
 * text. When the control becomes visible it may prepare helper.Upscaler ahead of time. helper,
 * ImgDir, the prompt fields and Content must be set first.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework;
using static StableDiffusionSharp.Structs;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Parts.AI
{
    public partial class ImageItem : BaseControls
    {
        public int SerialNumber { get; set; }
        public string ImgDir { get; set; }
        /// <summary>
        /// True while a batch or the upscaler setup is running; the button handler refuses to start
        /// another batch while it is set.
        /// </summary>
        public bool State { get; set; } = false;
        /// <summary>
        /// Must be non-null before CreateImageAsync runs; its Upscaler is created by the visibility
        /// handler.
        /// </summary>
        public StableDiffusionSharp.SDHelper helper { get; set; }
        /// <summary>
        /// Once true, the upscale factor and model path are not set again for this control.
        /// </summary>
        public bool UpScalerInited { get; set; } = false;
        /// <summary>
        /// These generation settings feed the TextToImageParams and are also copied into each
        /// image's JSON tag.
        /// </summary>
        public string prompt;
        public string nevprompt;
        public int clipSkip;
        public float cfgScale;
        public int sampleSteps;
        public long seed;
        
        public string sampleMethod;

        public AiIndex BtnAddTask { get; set; }
        /// <summary>
        /// PlayTime holds the whole batch in milliseconds; RunTime holds only the most recent
        /// image.
        /// </summary>
        public double PlayTime { get; set; } = 0;
        public double RunTime { get; set; } = 0;

        public string Content { get; set; }
        public string EnContent { get; set; }

        /// <summary>
        /// True once a batch has finished; switches the button between creating a batch and
        /// clearing it.
        /// </summary>
        private bool IsCreateImage = false;

        private int _imageWidth;
        private int _imageHeight;

        public ImageItem()
        {
            InitializeComponent();

            // MetroStyleManager.Default is static, so each new ImageItem resets the style for the
            // whole process.
            MetroStyleManager.Default.Style = MetroColorStyle.Silver;
            MetroStyleManager.Default.Theme = MetroThemeStyle.Default;
        }

        /// <summary>
        /// 根据提示词批量生成图片
        /// </summary>
        public async Task CreateImageAsync(int imageNum,int imageWidth,int imageHeight,bool IsUpScaler)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            _imageWidth = imageWidth;
            _imageHeight = imageHeight;

            // Built once before the loop, so every image in the batch gets the same sampler,
            // steps, CFG scale, seed and size.
            StableDiffusionSharp.Structs.TextToImageParams textToImageParams = StableDiffusionSharp.Structs.SetConfig.textToImageParamsSetConfig(sampleMethod, sampleSteps, cfgScale, seed, _imageWidth, _imageHeight, "", false);

            string folderPath = ImgDir;

            await Task.Run(() =>
            {
                try
                {
                    // Invoke is needed for State and the button because this lambda runs on a pool
                    // thread.
                    this.Invoke(new Action(() =>
                    {
                        this.State = true;
                        setBtn();
                    }));

                    // The text passed to the model and recorded as EnContent is the prompt after
                    // convert and CN2EN. ImageInfo's Prompt keeps the raw field.
                    var enPrompt = McBopomofo.Binding.mcBopomofo?.convert(prompt);
                    enPrompt.text = new CNTransfer().CN2EN(enPrompt.text);

                    helper.t2iparam = textToImageParams;
                    // Each pass generates one file, times it, loads it into a PictureBox and hands
                    // it to the UI thread, so images appear one at a time.
                    for (int i = 0; i < imageNum; i++)
                    {
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        string filePath = helper.TxtToImage(enPrompt.text, nevprompt, folderPath);
                        sw.Stop();

                        this.RunTime = sw.ElapsedMilliseconds;

                        PictureBox picture = new PictureBox
                        {
                            Size = new Size(_imageWidth, _imageHeight),
                            SizeMode = PictureBoxSizeMode.Zoom,
                            Image = Image.FromFile(filePath),
                            BackColor = Color.White
                        };
                        picture.Click += Picture_Click;

                        // Serialized to JSON below and stored in picture.Tag; Picture_Click passes
                        // this string to the viewer.
                        var imageContent = new
                        {
                            SerialNumber = this.SerialNumber,
                            PictureNumber = i,
                            Content = this.Content,
                            EnContent = enPrompt.text,
                            PictureSize = new[] { _imageWidth, _imageHeight },
                            Model = GlobalParams.GlobalAISettings.CurrentModel,
                            Seed = seed,
                            RunTime = this.RunTime,
                            ImageInfo = new object[]
                            {
                                new { CfgScale=cfgScale},
                                new { ClipSkip =clipSkip},
                                new { Method = sampleMethod},
                                new { Prompt = prompt},
                                new { Nevprompt = nevprompt},
                                new { SampleSteps = sampleSteps},
                                new { Seed   =seed}
                            }
                        };

                        picture.Tag = Newtonsoft.Json.JsonConvert.SerializeObject(imageContent);

                        this.Invoke(new Action(() =>
                        {
                            // Upscaling runs only when requested and helper.Upscaler exists, and
                            // because it is inside Invoke, Scale runs on the UI thread.
                            if (IsUpScaler)
                            {
                                if (helper.Upscaler != null)
                                {
                                    if (!UpScalerInited)
                                    {
                                        //放大两倍会超出限制，超过2048的都需要设置到极限。
                                        if (_imageWidth * 2 < 2048 && _imageHeight * 2 < 2048)
                                        {
                                            helper.Upscaler.upscaler_2d = 2;
                                        }
                                        else
                                        {
                                            helper.Upscaler.upscaler_2d = 1.5f;
                                        }

                                        // The model path is the application base directory plus
                                        // the ESRGan4x setting with ".zip" replaced by ".pth".
                                        helper.Upscaler.upscaler_ESRGAN = AppDomain.CurrentDomain.BaseDirectory + GlobalParams.GlobalAISettings.ESRGan4x.Replace(".zip", ".pth");

                                        UpScalerInited = true;

                                    }

                                    // Only the PictureBox image is replaced by the scaled one; the
                                    // file at filePath is left as generated.
                                    var originalImage = picture.Image;
                                    picture.Image = helper.Upscaler.Scale(originalImage);
                                    if (!ReferenceEquals(picture.Image, originalImage))
                                    {
                                        originalImage.Dispose();
                                    }
                                }
                            }

                            this.flowImageList.Controls.Add(picture);
                        }));
                    }

                    

                    this.Invoke(new Action(() =>
                    {
                        this.State = false;
                        setBtn();
                    }));

                    this.State = false;
                }
                catch (Exception ex)
                {
                    // Any failure, including an image file that cannot be loaded, is logged and
                    // shown; pictures already added stay in the panel.
                    Utils.WriteToLogFile(ex.ToString());
                    this.Invoke(new Action(() =>
                    {
                        this.State = false;
                        setBtn();
                        MetroMessageBox.Show(MetroParentForm, "错误：" + ex.ToString());
                    }));
                }

            });

            stopwatch.Stop();
            this.PlayTime = stopwatch.ElapsedMilliseconds;
        }

        private void Picture_Click(object sender, EventArgs e)
        {
            var picture = (PictureBox)sender;
            
            // The viewer gets the image as displayed, scaled if upscaling ran, together with the
            // JSON settings from Tag.
            Form frmImageViewEditor = new AI_ImageViewEditor(picture.Image,picture.Tag.ToString());
            frmImageViewEditor.StartPosition = FormStartPosition.CenterScreen;

            frmImageViewEditor.ShowDialog(this);
        }

        /// <summary>
        /// Create mode rejects a click while State is set or while the prompt box is empty. Delete
        /// mode removes every picture and re-arms create mode.
        /// </summary>
        private async void btnCreateImage_ClickAsync(object sender, EventArgs e)
        {
            if (this.IsCreateImage == false)
            {
                if(this.State==true)
                {
                    MessageBox.Show(this, "正在处理中，请稍后。");
                    return;
                }

                if (txtContent.Text == "")
                {
                    this.MetroParentForm.Invoke(new Action(() =>
                    {
                        MetroMessageBox.Show(this, "请输入提示词");
                    }));
                    return;
                }

                // FindForm's result is cast directly, so the control must be hosted on an
                // AI_BatchDraw form.
                ImageParam param = ((AI_BatchDraw)this.FindForm()).ImageParam;

                await CreateImageAsync(param.ImageNum, param.ImageWidth, param.ImageHeight, param.IsUpScaler);
                // Set after the await returns, so it also becomes true when CreateImageAsync
                // caught and reported an error.
                this.IsCreateImage = true;

                this.flowImageList.Visible = true;

                this.Invoke(new Action(() =>
                {
                    this.btnCreateImage.Text = "删除";
                    setBtn();
                }));
            }
            else
            {
                var pictures = this.flowImageList.Controls.OfType<PictureBox>().ToArray();
                this.flowImageList.Controls.Clear();
                foreach (var p in pictures)
                {
                    p.Image?.Dispose();
                    p.Dispose();
                }
                this.IsCreateImage = false;
                this.btnCreateImage.Text = "创建";
            }
        }

        /// <summary>
        /// Busy without a finished batch gives a disabled "处理中" button, and busy after a finished
        /// batch gives an enabled delete button. Otherwise the button is an enabled create button.
        /// </summary>
        public void setBtn()
        {
            if (this.State==true)
            {
                if (IsCreateImage)
                {
                    this.btnCreateImage.Text = "删除";
                    this.btnCreateImage.Enabled = true;
                }
                else
                {
                    this.btnCreateImage.Text = "处理中";
                    this.btnCreateImage.Enabled = false;
                }
            }
            else
            {
                this.btnCreateImage.Text = "创建";
                this.btnCreateImage.Enabled = true;
            }
        }

        /// <summary>
        /// Prepares the upscaler early only when the doubled width and height both stay under 2048,
        /// upscaling is on, it is not yet set up and nothing is running. Larger sizes are upscaled
        /// in CreateImageAsync only if helper.Upscaler is already non-null.
        /// </summary>
        private void ImageItem_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                ImageParam param = ((AI_BatchDraw)this.FindForm()).ImageParam;
                if ((param.ImageWidth * 2 < 2048 && param.ImageHeight * 2 < 2048))
                {

                    if (param.IsUpScaler && UpScalerInited == false && State == false)
                    {
                        // Started without awaiting, so VisibleChanged returns at once; State stays
                        // true meanwhile, which blocks a batch from starting.
                        new Task(() =>
                        {
                            try
                            {
                                this.State = true;
                                // Replaces any Upscaler already on the helper.
                                helper.Upscaler = new UpscalerSharp();

                                //放大两倍会超出限制，超过2048的都需要设置到极限。


                                this.Invoke(new Action(() =>
                                {
                                    helper.Upscaler.upscaler_2d = 2;
                                }));


                                this.Invoke(new Action(() =>
                                {
                                    helper.Upscaler.upscaler_ESRGAN = AppDomain.CurrentDomain.BaseDirectory + GlobalParams.GlobalAISettings.ESRGan4x.Replace(".zip", ".pth");

                                }));

                                // Blocks this task, checking once a second, until upscaler_name is
                                // no longer empty; only then is the upscaler marked ready and
                                // State cleared.
                                while (helper.Upscaler.upscaler_name == "")
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }

                                UpScalerInited = true;
                                this.State = false;
                            }
                            catch (Exception exx)
                            {
                                Utils.WriteToLogFile(exx.ToString());
                                MetroMessageBox.Show(MetroParentForm, "错误：" + exx.ToString());
                            }
                        }).Start();
                    }
                }
            }
        }

        private void ImageItem_Load(object sender, EventArgs e)
        {
            // 序号与提示词显示在条目上
            this.labNo.Text = SerialNumber.ToString();
            this.txtContent.Text = Content;

        }

       
        /// <summary>
        /// Maps full-width punctuation to ASCII, splits on commas, trims, and drops repeats while
        /// keeping the first occurrence, e.g. "cat，dog、cat" becomes "cat,dog".
        /// </summary>
        private string ProcessPrompt()
        {
            // 替换特殊字符并去重
            var words = Content.Replace("，", ",")
                        .Replace("（", "(")
                        .Replace("）", ")")
                        .Replace("、", ",")
                        .Replace("/", ",")
                        .Replace("？", "?")
                        .Replace("。", ".")
                        .Replace("；", ";")
                        .Replace("：", ":")
                        .Replace("“", "\"")
                        .Replace("”", "\"")
                        .Replace("‘", "'")
                        .Replace("’", "'")
                        .Replace("／", ",")
                        .Replace("！", "!")
                        .Replace("《", "<")
                        .Replace("》", ">")
                        .Replace("【", "[")
                        .Replace("】", "]")
                        .Replace("｛", "{")
                        .Replace("｝", "}")
                        .Replace("，", ",")
                        .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => x.Trim())
                        .Distinct()
                        .ToArray();

            // 拼接成最终 Prompt
            return string.Join(",", words);
        }
        

        

    }
}
