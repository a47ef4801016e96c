/*
 * Turns each non-empty line of textContent into one video, and runs the lines one after another.
 * For each line, SynthesisAsync calls TextToVoiceAsync for speech, then TextToSrt for the subtitle
 * file and SrtForceStyle. It then cuts picture with RandExtractCamera, or with CompositeVideo and
 * MergeListVideo, adds subtitles and voice with AddSrt and AddAudio, optionally burns subtitles
 * in, mixes background music and hands the result to VideoWrokSuccessful. Every media step
 * launches deps/ffmpeg.exe and blocks until it exits. The steps share audioDir, audioName, srtDir
 * and SrtForceStyle through fields, so within a line they must run in this order.
 */
using CefSharp.WinForms;
using MaterialSkin.Controls;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quartz;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.AutoRecord
{
    public partial class RecordList : BaseControls
    {
        /// <summary>
        /// Cached instance handed out by SingleInstance; it is replaced whenever it is null or
        /// already disposed.
        /// </summary>
        private static RecordList _instance;
        private ChromiumWebBrowser browser;
        /// <summary>
        /// Name of the voice file inside audioDir; SynthesisAsync sets it to first-run.mp3 for
        /// every line, and the per-line folders keep those files apart.
        /// </summary>
        private string audioName;
        /// <summary>
        /// Full path of the current line's subtitle file, set anew for each line, e.g.
        /// D:\out\第1个视频\第1个视频.srt for the first line. AddSrt declares a local of the same name that
        /// holds the folder instead.
        /// </summary>
        private string srtDir;
        /// <summary>
        /// Output folder of the line being processed (save folder plus 第N个视频). TextToVoiceAsync
        /// copies test audio here, TextToSrt reads its input here and AddAudio runs ffmpeg with it
        /// as working directory, so it must be set before those calls.
        /// </summary>
        private string audioDir;
        /// <summary>
        /// Stop request flag. SynthesisAsync clears it when it starts and btnStopTask_Click sets
        /// it. It is read only at the start of each line and while scanning footage, so a running
        /// ffmpeg step always finishes first.
        /// </summary>
        private bool IsStopTask;
        /// <summary>
        /// Chooses how the volcEngineAudio1 values are passed to TextToVoiceAsync: true passes
        /// them unchanged, false multiplies volume by 100 and maps speed and pitch onto a scale
        /// around 100.
        /// </summary>
        private bool ttsEmotion;
        private int CreateMode;//1 批量合成 2 单个合成
        /// <summary>
        /// Position code read by TextToSrt: "0" adds no alignment entry, "1" and "2" each add one,
        /// and any other value keeps the pos argument.
        /// </summary>
        private string SrtLocation;
        /// <summary>
        /// Colour code "0" to "30" that TextToSrt turns into a PrimaryColour entry; other values
        /// keep the color argument.
        /// </summary>
        private string SrtColor;
        /// <summary>
        /// Subtitle style built by TextToSrt and reused by AddSrt and by the burn-in step in
        /// SynthesisAsync, so it only holds the current line's style after TextToSrt has run for
        /// that line.
        /// </summary>
        private string SrtForceStyle;
        /// <summary>
        /// Footage file path mapped to size in bytes; SynthesisAsync copies only entries larger
        /// than 1000 bytes into the set it passes to CompositeVideo.
        /// </summary>
        private Dictionary<string, long> files;
        /// <summary>
        /// Text-folder file path mapped to size, rebuilt from folderSelectText for each line and
        /// read only by RandExtractCamera.
        /// </summary>
        private Dictionary<string, long> txtfiles;
        private Dictionary<string, long> bgmusic;
        private string appId;
        private string access_token;
        private string[] mobiles;
        private IContainer components;
        private MaterialButton BtnAddRecord;
        private Panel panel1;
        private MaterialTextBox2 txtSaveFolder;
        private MaterialLabel materialLabel1;
        private MaterialLabel materialLabel2;
        private MaterialTextBox2 txtVideoDuration;
        private MaterialLabel materialLabel3;
        private MaterialButton btnSelectFolder;
        private MaterialButton btnStartTask;
        private Panel panel2;
        private TextBox textContent;
        private MaterialLabel materialLabel11;
        private VolcEngineAudioToSrt volcEngineAudioToSrt1;
        private LogoBox logoBox1;
        private FolderSelect folderSelectOutPath;
        private FolderSelect folderSelectText;
        private FolderSelect folderSelectVideo;
        private MaterialLabel materialLabel14;
        private MaterialLabel materialLabel13;
        private MaterialLabel materialLabel12;
        private MaterialTextBox2 txtAudioMatchVideo;
        private MaterialLabel materialLabel16;
        private MaterialLabel materialLabel15;
        private MaterialTextBox2 txtFrameRate;
        private MaterialLabel materialLabel18;
        private MaterialLabel materialLabel19;
        private MaterialLabel materialLabel20;
        private MaterialComboBox cbbResolution;
        private MaterialLabel materialLabel21;
        private MaterialTextBox2 txtCrf;
        private MaterialLabel materialLabel22;
        private MaterialLabel materialLabel23;
        private MaterialButton btnStopTask;
        private MaterialButton btnTest;
        private MaterialTextBox2 txtVideoCount;
        private MaterialLabel materialLabel24;
        private MaterialLabel label009;
        /// <summary>
        /// Only zero versus non-zero matters: SynthesisAsync passes v = 0 or 1 to CompositeVideo,
        /// which raises the random clip length by one second.
        /// </summary>
        private NumericUpDown FootageLlength;
        private MaterialLabel materialLabel28;
        private Panel panel4;
        private MaterialRadioButton RadioButton2;
        private MaterialRadioButton RadioButton1;
        private MaterialLabel materialLabel17;
        private MaterialLabel materialLabel27;
        private MaterialLabel materialLabel29;
        private FolderSelect folderSelectBgm;
        private MaterialLabel materialLabel30;
        /// <summary>
        /// Its Value is written into the ffmpeg volume filter applied to the background track
        /// before loudness normalisation.
        /// </summary>
        private MaterialSlider BgmVolume;
        private VolcEngineAudio volcEngineAudio1;
        public RecordList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the shared control; a disposed one is replaced by a new instance instead of
        /// being reused.
        /// </summary>
        public static RecordList SingleInstance()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new RecordList();
            return _instance;
        }
        private void BtnAddRecord_Click(object sender, EventArgs e)
        {
            //打开录制窗口，按帧率录制到保存目录
            new RecordItem { VideoFolder = txtSaveFolder.Text, framerate = Convert.ToInt32(txtFrameRate.Text) }.Show();
        }
        /// <summary>
        /// Extracts zipFile into DestinationDirectory on a worker thread. Returns true when the
        /// archive does not exist (nothing is done) and false only when opening or extracting
        /// throws. ExtractToDirectory throws when an entry would overwrite an existing file, so
        /// extracting twice into the same folder yields false.
        /// </summary>
        private async Task<bool> ZipHelper(string DestinationDirectory, string zipFile) {
            bool ret = true;
            await Task.Run(() =>
            {
                try
                {
                    if (File.Exists(zipFile))
                    {
                        using (FileStream stream = new FileStream(zipFile, FileMode.Open))
                        {
                            ZipArchive zipArchive = new ZipArchive(stream, ZipArchiveMode.Read);
                            zipArchive.ExtractToDirectory(DestinationDirectory);
                        }
                    }
                }
                catch (Exception)
                {
                   ret = false;
                }
            });
            return ret;
        }

        /// <summary>
        /// Submits text for synthesis, polls the task once a second and writes the returned audio
        /// to a GUID-named temp file under resource\voice in the application folder. On success,
        /// istest true copies that file to audioDir under fileName and false plays it on a new
        /// thread. The temp file is deleted before returning either way. Returns whether the audio
        /// was written.
        /// </summary>
        private async Task<bool> TextToVoiceAsync(double volume, double speed, double pitch, string voiceType, string text, string fileName="test.mp3", bool istest = false, string format="mp3")
        {
            
            var taskId = Guid.NewGuid();
            // A new GUID per call keeps simultaneous calls, such as a test run and a batch, from
            // writing the same temp file.
            var resPath = AppDomain.CurrentDomain.BaseDirectory + "resource"+ System.IO.Path.DirectorySeparatorChar + "voice"+ System.IO.Path.DirectorySeparatorChar + taskId.ToString()+"."+ format;
            bool isSuccess = false;
            Debug.WriteLine("创建配音文件"+resPath);
            await Task.Run(async () => {
                string resultTask = await BytedanceV2.VolcSubmitTaskAsync(text, format, voiceType);
                if (!string.IsNullOrEmpty(resultTask))
                {
                    JObject jo = JObject.Parse(resultTask);
                    // Polling starts only when the submit reply's code is "3000"; any other code,
                    // or an empty reply, ends the call with false.
                    if (jo["code"].ToString() == "3000")
                    {
                        JObject jodata = JObject.Parse(jo["data"].ToString());
                        // Polls until status 5 (error), status 2 (done) or a query reply whose
                        // code is not "3000". Statuses 3 and 4, and empty replies, just wait
                        // another second.
                        while (true)
                        {
                            await Task.Delay(1000);
                            // task_id in the submit reply must be numeric for this cast to long.
                            resultTask = await BytedanceV2.VolcQueryAsync((long)jodata["task_id"]);
                            if (!string.IsNullOrEmpty(resultTask))
                            {
                                jo = JObject.Parse(resultTask);
                                if (jo["code"].ToString() == "3000")
                                {
                                    JObject jodata2 = JObject.Parse(jo["data"].ToString());
                                    string taskstatus = jodata2["task_status"].ToString();
                                    //排队中
                                    if (taskstatus == "3")
                                    {

                                    }
                                    //合成中
                                    else if (taskstatus == "4")
                                    {

                                    }
                                    //任务发生错误
                                    else if (taskstatus == "5")
                                    {

                                        break;
                                    }
                                    //合成成功
                                    else if (taskstatus == "2")
                                    {
                                        // The Base64 decode sits outside the write try, so
                                        // malformed audio data surfaces as an exception from the
                                        // awaited call rather than as a false result.
                                        string base64 = (string)jodata2["audio"];
                                        var bytes = Convert.FromBase64String(base64);
                                        //流数据写入文件，并生成mp3文件
                                        try
                                        {
                                            using (var fileStream = File.Create(resPath))
                                            {
                                                fileStream.Write(bytes, 0, bytes.Length);
                                            }
                                            // Set only after the whole byte array has been
                                            // written, so a failed write leaves the result false.
                                            isSuccess = true;
                                        }
                                        catch(Exception ex)
                                        {
                                            Debug.WriteLine("写入文件失败"+ex.Message);
                                        }

                                        break;

                                    }
                                }
                                else
                                {
                                    //出现异常
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        //出现异常
                    }
                }
                else
                {
                    //出现异常
                }
            });
            if (isSuccess)
            {
                Debug.WriteLine("复制文件" + resPath);
                // With istest true the file is kept. Any old copy is deleted first because
                // File.Copy with two arguments does not overwrite.
                if (istest)
                {
                    string audioNamemp3 = audioDir + System.IO.Path.DirectorySeparatorChar + fileName;
                    if (File.Exists(audioNamemp3))
                    {
                        File.Delete(audioNamemp3);
                    }
                    try
                    {

                        File.Copy(resPath, audioNamemp3);

                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("复制文件失败" + ex.Message);
                    }
                }
                else
                {
                    // Playback runs on its own thread so the synchronous PlaySync does not block
                    // the caller.
                    new Thread(() =>
                    {
                        using (SoundPlayer soundPlayer = new SoundPlayer(resPath))
                        {
                            soundPlayer.PlaySync();
                        }
                    }).Start();

                    
                }
            }
            
            // File.Delete does not throw for a missing file, so this line also runs when no audio
            // was written.
            File.Delete(resPath);
            return isSuccess;
        }

        /// <summary>
        /// 生成字幕
        /// </summary>
        private async Task<bool> TextToSrt(string fileName, string srtPath, string sentences, string pos, string color)
        {
            // The caller's pos is kept only when SrtLocation is outside "0" to "2". Each chosen
            // entry ends with a comma so it can be joined to the colour entry.
            if (SrtLocation == "0")
                pos = "";
            else if (SrtLocation == "1")
                pos = "Alignment=5,";
            else if (SrtLocation == "2")
                pos = "Alignment=9,";
            // Each code maps to one fixed PrimaryColour entry; "0" gives no colour entry, so
            // force_style sets no colour.
            if (SrtColor == "0")
                color = "";
            else if(SrtColor == "1")
                color = "PrimaryColour=&H000066FF,&H000066FF";
            else if (SrtColor == "2")
                color = "PrimaryColour=&H0000FFDA,&H0000FFDA";
            else if (SrtColor == "3")
                color = "PrimaryColour=&H0000FF2B,&H0000FF2B";
            else if (SrtColor == "4")
                color = "PrimaryColour=&H00C2FF00,&H00C2FF00";
            else if (SrtColor == "5")
                color = "PrimaryColour=&H0048FF00,&H0048FF00";
            else if (SrtColor == "6")
                color = "PrimaryColour=&H0087FF00,&H0087FF00";
            else if (SrtColor == "7")
                color = "PrimaryColour=&H00FF7F00,&H00FF7F00";
            else if (SrtColor == "8")
                color = "PrimaryColour=&H007FFF00,&H007FFF00";
            else if (SrtColor == "9")
                color = "PrimaryColour=&H00FFFF7F,&H00FFFF7F";
            else if (SrtColor == "10")
                color = "PrimaryColour=&H0097FF00,&H0097FF00";
            else if (SrtColor == "11")
                color = "PrimaryColour=&H00FF0000,&H00FF0000";
            else if (SrtColor == "12")
                color = "PrimaryColour=&H007F0000,&H7F0000";
            else if (SrtColor == "13")
                color = "PrimaryColour=&H003300FF,&H003300FF";
            else if (SrtColor == "14")
                color = "PrimaryColour=&H003519CE,&H003519CE";
            else if (SrtColor == "15")
                color = "PrimaryColour=&H0000D2FF,&H0000D2FF";
            else if (SrtColor == "16")
                color = "PrimaryColour=&H00FF9B62,&H00FF9B62";
            else if (SrtColor == "17")
                color = "PrimaryColour=&H000000FF,&H000000FF";
            else if (SrtColor == "18")
                color = "PrimaryColour=&H00FF0032,&H00FF0032";
            else if (SrtColor == "19")
                color = "PrimaryColour=&H004000C0,&H004000C0";
            else if (SrtColor == "20")
                color = "PrimaryColour=&H008000C0,&H008000C0";
            else if (SrtColor == "21")
                color = "PrimaryColour=&H0084007B,&H0084007B";
            else if (SrtColor == "22")
                color = "PrimaryColour=&H0000007F,&H0000007F";
            else if (SrtColor == "23")
                color = "PrimaryColour=&H001F003F,&H001F003F";
            else if (SrtColor == "24")
                color = "PrimaryColour=&H0040007F,&H0040007F";
            else if (SrtColor == "25")
                color = "PrimaryColour=&H007F5100,&H007F5100";
            else if (SrtColor == "26")
                color = "PrimaryColour=&H00FF2D00,&H00FF2D00";
            else if (SrtColor == "27")
                color = "PrimaryColour=&H0086007B,&H0086007B";
            else if (SrtColor == "28")
                color = "PrimaryColour=&H006432B2,&H006432B2";
            else if (SrtColor == "29")
                color = "PrimaryColour=&H00FF0000,&H00FF0000";
            else if (SrtColor == "30")
                color = "PrimaryColour=&H001319F0,&H001319F0";
            // Example: SrtLocation "2" and SrtColor "1" give
            // force_style='Alignment=9,PrimaryColour=&H000066FF,&H000066FF,FontName=Ubuntu,Fontsize=F,Outline=O',
            // where F and O are the Fontsize and OutLineSize values. Because the result is stored
            // in a field, later steps use the style from the most recent TextToSrt call.
            SrtForceStyle = "force_style='" + pos + color + ",FontName=Ubuntu,Fontsize=" + Fontsize + ",Outline=" + OutLineSize + "'";

            // ffmpeg reads the voice file from audioDir, drops video with -vn and writes to
            // srtPath, choosing the output format from the .srt extension.
            string cmd = "-i \"" + audioDir + System.IO.Path.DirectorySeparatorChar + fileName + "\" -vn \"" + srtPath + "\"";
            //检测 deps/ffmpeg.exe路径是否存在
            if (File.Exists(Config.FFmpegPath))
            {
                //cmd命令，打开并向ffmpeg.exe传参数
                //启动cmd窗口 执行生成操作
                var p = new Process();
                // Config.FFmpegPath is the ffmpeg found on PATH, for both the File.Exists check
                // and the launch.
                p.StartInfo.FileName = Config.FFmpegPath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = cmd;
                p.Start();
                //等待程序执行完退出进程
                p.WaitForExit();
                p.Close();
                //音频中没有字幕流时，按文案生成覆盖整段配音的字幕
                if (!File.Exists(srtPath))
                {
                    var end = TimeSpan.FromSeconds(GetDur.GetDurSpacePublic(audioDir + System.IO.Path.DirectorySeparatorChar + fileName));
                    File.WriteAllText(srtPath, "1\r\n00:00:00,000 --> " + end.ToString(@"hh\:mm\:ss\,fff") + "\r\n" + sentences + "\r\n");
                }
                // With SrtToMovie set, the subtitles are also burned into the video at the
                // workPath field. A _zimu copy is written and workPath is deleted afterwards.
                if (SrtToMovie)
                {
                    await Task.Run(() =>
                    {
                        // Example: workPath C:\v\a.mp4 becomes C:\v\a_zimu.mp4. Replace changes
                        // every ".mp4" in the path, so ".mp4" may appear only as the extension.
                        cmd = "-i \"" + workPath + "\" -vf \"subtitles='" + srtPath + "' : " + SrtForceStyle + " \" \"" + workPath.Replace(".mp4", "_zimu.mp4") + "\" -y";
                        //检测 deps/ffmpeg.exe路径是否存在
                        if (File.Exists(Config.FFmpegPath))
                        {
                            //cmd命令，打开并向ffmpeg.exe传参数
                            //启动cmd窗口 执行生成操作
                            var process = new Process();
                            process.StartInfo.FileName = Config.FFmpegPath;
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.RedirectStandardInput = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.StartInfo.RedirectStandardError = true;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.Arguments = cmd;
                            process.Start();
                            //等待程序执行完退出进程
                            process.WaitForExit();
                            process.Close();
                            // Deleted as soon as ffmpeg has exited, without checking the _zimu
                            // output.
                            File.Delete(workPath);
                        }
                    });

                }

                // Returns true whenever ffmpeg.exe exists, whatever ffmpeg's exit code. The retry
                // loop in SynthesisAsync therefore repeats only while the executable is absent.
                return true;
            }
            return false;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {

            using (var selectPath = new FolderSelectDialog
            {
                InitialDirectory = @"C:\Program Files",
                Title = "选择录制保存路径"
            })
            {

                // FolderSelectDialog.ShowDialog returns a bool here; the save folder changes only
                // when it returns true.
                if (selectPath.ShowDialog())
                {
                    txtSaveFolder.Text = selectPath.FileName;
                }
            }
        }
        /// <summary>
        /// Checks the configuration values in config/config.ini, then starts a batch. With filebin
        /// "0" only YinlvCode is checked (at least 9 characters). Otherwise the else-if chain
        /// reports only the first failing value: a two-character free21, for example, gives just
        /// the first message even if every other value is short too.
        /// </summary>
        private async void btnStartTask_Click(object sender, EventArgs e)
        {
            var iniFilePath = AppDomain.CurrentDomain.BaseDirectory + "config/config.ini";
            IniFileHelper iniFileHelper = new IniFileHelper(iniFilePath);
            string free21 = iniFileHelper.ReadString("Config", "free21", "");
            string free22 = iniFileHelper.ReadString("Config", "free22", "");
            string oss_endpoint = iniFileHelper.ReadString("Config", "oss_endpoint", "");
            string oss_bucketName = iniFileHelper.ReadString("Config", "oss_bucketName", "");
            string shortURLId = iniFileHelper.ReadString("Config", "shortURLId", "");
            string filebin = iniFileHelper.ReadString("Config", "filebin", "");
            string yinlvCode = iniFileHelper.ReadString("Config", "YinlvCode", "");
            string msg = "";
            if (filebin == "0")
            {
                if (yinlvCode.Length < 9)
                    msg+= "请输入授权码\r\n";
            }
            else if (free21.Length < 4)
                msg+="请输入允许使用人数\r\n";
            else if (free22.Length < 9)
                msg+="授权码错误，可重新申请授权码\r\n";
            else if (oss_endpoint.Length < 9)
                msg+="阿里云Endpoint错误\r\n";
            else if (oss_bucketName.Length < 5)
                msg+="阿里云Bucket名字错误\r\n";
            else if (shortURLId.Length < 5)
                msg+="短网址ID错误";
            if (msg != "")
            {
                // A MessageBoxForm carrying the messages is created with this control's form as
                // owner, and the click ends without starting work.
                new MessageBoxForm("提示", msg).Owner = this.FindForm();
                return;
            }
            CreateMode = 1;
            textContent.Enabled = true;
            string saveFolder = txtSaveFolder.Text;
            // Work starts only if is_exists_key("tiktok_helper", 1) returns true and a save folder
            // is set; otherwise the click returns without a message.
            bool b = is_exists_key("tiktok_helper", 1);
            if (!b || saveFolder == "")
            {
                return;
            }
            await SynthesisAsync();
        }
        /// <summary>
        /// Builds the picture track for one line and returns its path, or "" when no clip was
        /// produced, in which case SynthesisAsync calls again. With a footage folder it cuts a
        /// random piece from the footage; without one it renders a black clip as long as the voice.
        /// endTime is the voice duration rounded up, e.g. 7.2 s gives 8.
        /// </summary>
        private string CompositeVideo(string audioPath, int index,int v, IDictionary<string, long> files)
        {
            //获取相隔的秒数
            var startTime = 1;
            var endTime = (int)Math.Ceiling(GetDur.GetDurSpacePublic(audioPath));
            //配音不足 1 秒时从头截取
            if (endTime <= startTime) startTime = 0;
            var ShotVideoList = new List<string>();
            var workPath = audioPath.Replace(audioName, "");
            //使用视频源
            if (folderSelectVideo.SeletedPath != "")
            {
                //随机抽取素材视频文件
                var cList = new List<KeyValuePair<string, long>>();
                using (var enumerator = files.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, long> current = enumerator.Current;
                        cList.Add(current);
                    }
                }

                //上次提取的位置
                var lastPositonCamera = 0;
                var toatlClipSeconds = 0;
                do
                {
                    //如果达到原声视频时长就退出
                    if (toatlClipSeconds >= endTime)
                        break;
                    //随机提取的时长
                    var cRandCount = RandomSec(3, 5);

                    var tempWorkPath = AppDomain.CurrentDomain.BaseDirectory + "video" + System.IO.Path.DirectorySeparatorChar + Guid.NewGuid().ToString().Replace("-", "") + ".mp4";

                    var chipSec = 0;
                    //随机抽取摄像头视频
                    using (var enumerator = cList.GetEnumerator())
                    {
                        // Only the first entry the enumerator yields is used. The footage length
                        // is read from the file name, between the last "_" and the four-character
                        // extension: clip_120.mp4 gives 120. A name without "_", or with a
                        // non-numeric part there, makes int.Parse throw.
                        if (enumerator.MoveNext())
                        {
                            var current = enumerator.Current;
                            var cameraWorkPath = current.Key;
                            //获取截取的位置
                            var seekTime = cameraWorkPath.LastIndexOf("_");
                            //获取视频时长
                            var sWorkVideoTime = cameraWorkPath.Substring(seekTime + 1, cameraWorkPath.Length - seekTime - 5);
                            //必须大于当前检查到的位置
                            var iWorkVideoTime = int.Parse(sWorkVideoTime);
                            //超出以后重新取值
                            if (iWorkVideoTime <= lastPositonCamera + cRandCount) lastPositonCamera = 0;

                            Random rd = new Random(Guid.NewGuid().GetHashCode());
                            var cLength = -1;
                            for (; cLength < 0 || cLength + chipSec > endTime;)
                            {
                                rd = new Random(Guid.NewGuid().GetHashCode());
                                // chipSec is 2 or 3 seconds when v is 0, and 3 or 4 when v is 1.
                                // It is cut to endTime - startTime when longer, but never below 1:
                                // endTime 3 with chipSec 3 gives 2, endTime 2 gives 1.
                                chipSec = rd.Next(2+v, 4+v);
                                if (chipSec > endTime - startTime) chipSec = Math.Max(1, endTime - startTime);
                                rd = new Random(Guid.NewGuid().GetHashCode());
                                cLength = rd.Next(startTime, endTime - chipSec);
                            }
                            // offset is a whole second from startTime to the shorter of the voice
                            // and the footage, less chipSec, so the piece stays inside both. The
                            // command seeks before -i, keeps chipSec seconds and scales to 1080x1920
                            // with square pixels, as the concat filter needs matching frames.
                            var offset = rd.Next(startTime, Math.Max(startTime, Math.Min(endTime, iWorkVideoTime) - chipSec));

                            //按照速度截取素材
                            var cmd = "-ss " + offset + " -i \"" + cameraWorkPath + "\"  -t " + chipSec + "" +
                                  " -vf \"scale=1080:1920,setsar=1:1\" " +
                                  "-y \"" + tempWorkPath + "\"";
                            //检测 deps/ffmpeg.exe路径是否存在
                            if (File.Exists(Config.FFmpegPath))
                            {
                                //cmd命令，打开并向ffmpeg.exe传参数
                                //启动cmd窗口 执行生成操作
                                var p = new Process();
                                p.StartInfo.FileName = Config.FFmpegPath;
                                p.StartInfo.UseShellExecute = false;
                                p.StartInfo.RedirectStandardInput = true;
                                p.StartInfo.RedirectStandardOutput = true;
                                p.StartInfo.RedirectStandardError = true;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.Arguments = cmd;
                                p.Start();

                                //等待程序执行完退出进程
                                p.WaitForExit();
                                p.Close();
                            }
                        }
                    }
                    //剔除掉过长的文件
                    if (File.Exists(tempWorkPath)) ShotVideoList.Add(tempWorkPath);
                    //文件时长相加
                    toatlClipSeconds += chipSec;
                } while (toatlClipSeconds < endTime);
            }
            else
            {
                //纯色视频，需要生成跟配音时长一直的视频
                var tempWorkPath = AppDomain.CurrentDomain.BaseDirectory + "video" + System.IO.Path.DirectorySeparatorChar + Guid.NewGuid().ToString().Replace("-", "") + ".mp4";
                // Black background from ffmpeg's lavfi color source, 10 frames per second and
                // endTime seconds long.
                var cmd = "-f lavfi -i color=black:s=1080x1960 -r 10 -t " + endTime + " -y \"" + tempWorkPath + "\"";
                //检测 deps/ffmpeg.exe路径是否存在
                if (File.Exists(Config.FFmpegPath))
                {
                    //cmd命令，打开并向ffmpeg.exe传参数
                    //启动cmd窗口 执行生成操作
                    var p = new Process();
                    p.StartInfo.FileName = Config.FFmpegPath;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = cmd;
                    p.Start();

                    //等待程序执行完退出进程
                    p.WaitForExit();
                    p.Close();
                }
                if (File.Exists(tempWorkPath)) ShotVideoList.Add(tempWorkPath);
            }

            // An empty list means nothing was rendered, so "" is returned and the caller tries
            // again.
            if (ShotVideoList.Count > 0)
            {
                var uploadVideoPath = MergeListVideo(ShotVideoList, index);
                if (uploadVideoPath == "")
                {
                    return "";
                }
                return uploadVideoPath;
            }

            return "";
        }
        /// <summary>
        /// Cuts duration seconds from the first file in txtfiles into a new GUID-named file in the
        /// application's video folder and returns its path. Returns "" when txtfiles is empty or
        /// when that file is too short.
        /// </summary>
        private string RandExtractCamera(string workPath, int duration, out string workmsg)
        {
            workmsg = "";
            var cList = new List<KeyValuePair<string, long>>();
            using (var enumerator = txtfiles.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    cList.Add(current);
                }
            }

            var cRandCount = new Random().Next(RandomSec(3, 5), RandomSec(8, 10));

            //随机抽取摄像头视频
            using (var enumerator = cList.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return "";

                var current = enumerator.Current;
                var cameraWorkPath = current.Key;
                //获取截取的位置
                var seekTime = cameraWorkPath.LastIndexOf("_");
                //获取视频时长
                var sWorkVideoTime = cameraWorkPath.Substring(seekTime + 1, cameraWorkPath.Length - seekTime - 5);
                //必须大于当前检查到的位置
                var iWorkVideoTime = int.Parse(sWorkVideoTime);
                // The file must be longer than duration + 5 seconds. For a_60.mp4 with duration 10
                // this passes, and offset is drawn from 0 to 44.
                if ((iWorkVideoTime <= duration + 5))
                    return "";

                var rd = new Random(Guid.NewGuid().GetHashCode());
                var offset = rd.Next(0, iWorkVideoTime - duration - 5);

                //按照速度截取素材
                var tempWorkPath = AppDomain.CurrentDomain.BaseDirectory + "video" + System.IO.Path.DirectorySeparatorChar + Guid.NewGuid()+".mp4";
                if (File.Exists(tempWorkPath))
                {
                    File.Delete(tempWorkPath);
                }
                //1，CRF质量控制解码CRF取值范围在0-51之间，数值越小，画面质量越高，取值18-28之间为宜
                //2，slower编码器压缩速度选择，设为slow或者slower可以提升视频质量
                //3，FILM是电影级视频优化设置级别
                var cmd = "-stime_mode 1 -ss " + offset +" -i \"" + cameraWorkPath + "\" -t "+ duration+" -vf scale=1080:1920 -crf 18 -preset  slower -tune film -y \"" + tempWorkPath + "\"";
                Debug.WriteLine(cmd);

                //检测 deps/ffmpeg.exe路径是否存在
                if (File.Exists(Config.FFmpegPath))
                {
                    //cmd命令，打开并向ffmpeg.exe传参数
                    var p = new Process();
                    p.StartInfo.FileName = Config.FFmpegPath;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = cmd;
                    p.Start();

                    //等待程序执行完退出进程
                    p.WaitForExit();
                    p.Close();
                }

                // The path is returned even if ffmpeg did not run or failed; SynthesisAsync then
                // judges the result by its file size.
                return tempWorkPath;
            }
        }

        /// <summary>
        /// Joins the clips end to end into one GUID-named file in the application's video folder,
        /// then deletes the clips. The first clip is copied to become the running result. Each
        /// further clip is concatenated onto it with the concat filter into result + ".mp4", which
        /// then replaces the result. Trace for A, B, C: copy A to M, join M and B into M.mp4 and
        /// rename it to M, then do the same with C. The filter maps video only (a=0), so clip audio
        /// is dropped.
        /// </summary>
        private string MergeListVideo(List<string> ShotVideoList, int index)
        {
            //生成的视频文件夹路径
            var files = new Dictionary<string, long>();
            var i = 0;
            using (var enumerator = ShotVideoList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    Debug.WriteLine("准备合成" + current);
                    // Clip paths carry GUID names, so the keys added here do not repeat.
                    files.Add(current, new FileInfo(current).Length);
                    i++;
                }
            }

            var mergeVideoPath = AppDomain.CurrentDomain.BaseDirectory + "video" + System.IO.Path.DirectorySeparatorChar + Guid.NewGuid().ToString().Replace("-", "") + ".mp4";
            if (File.Exists(mergeVideoPath)) File.Delete(mergeVideoPath);

            Debug.WriteLine("第" + (index + 1) + "个视频中" + files.Count + "个片段正在合成");

            //合成视频
            foreach (var file in files)
            {
                if (!File.Exists(mergeVideoPath))
                {
                    File.Copy(file.Key, mergeVideoPath);
                    continue;
                }
                //合成多个类似mp4之类的视频文件，不是ts
                var cmd = "-y -i \"" + mergeVideoPath + "\" -i \"" + file.Key + "\" -filter_complex \"[0:v:0][1:v:0]concat=n=2:v=1:a=0[out]\" -map \"[out]\" \"" + mergeVideoPath + ".mp4\"";
                Debug.WriteLine(@"cmd:" + cmd);
                //检测 deps/ffmpeg.exe路径是否存在
                if (File.Exists(Config.FFmpegPath))
                {
                    //cmd命令，打开并向ffmpeg.exe传参数
                    //启动cmd窗口 执行生成操作
                    var p = new Process();
                    p.StartInfo.FileName = Config.FFmpegPath;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = cmd;
                    p.Start();

                    //等待程序执行完退出进程
                    p.WaitForExit();
                    p.Close();
                }

                try
                {
                    if (File.Exists(mergeVideoPath))
                        File.Delete(mergeVideoPath);
                }
                catch
                {
                }

                // File.Move throws if ffmpeg did not write result + ".mp4", which ends the merge
                // with an exception.
                File.Move(mergeVideoPath + ".mp4", mergeVideoPath);

                new FileInfo(mergeVideoPath).Refresh();
                var sizetemp = new FileInfo(mergeVideoPath).Length;
                // A merged file of 1000 bytes or less is deleted. The next clip is then copied in
                // as a fresh start instead of being joined onto it.
                if (sizetemp > 1000) continue;

                try
                {
                    if (File.Exists(mergeVideoPath))
                        File.Delete(mergeVideoPath);
                }
                catch
                {
                }
            }

            // The source clips are removed in every case. The returned path is the merge path
            // whether or not a file exists there.
            foreach (var file in files)
            {
                File.Delete(file.Key);
            }

            return mergeVideoPath;
        }
        /// <summary>
        /// 删除临时文件
        /// </summary>
        private async Task DeleteTempFiles()
        {
            // The start button is restored before any deleting, so it is usable again even if the
            // delete below throws.
            btnStartTask.Enabled = true;
            btnStartTask.Text = "开始处理视频";

            LoggerHelper.Error("有效清理视频任务已删除", "SaveToCategory", "SaveToCategory", "");
            // Recursively removes the whole video folder of temporary clips and throws if the
            // folder does not exist. LoadCams runs only after it.
            Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "video", true);
            await LoadCams();
        }

        /// <summary>
        /// Opens SettingIni as a modal dialog when the configuration values fail the same length
        /// checks as the start button, unless a SettingIni form is already open. Outside the
        /// filebin "0" case, all checks are combined into one condition here.
        /// </summary>
        private void RecordList_Load(object sender, EventArgs e)
        {
            var iniFilePath = AppDomain.CurrentDomain.BaseDirectory + "config/config.ini";
            IniFileHelper iniFileHelper = new IniFileHelper(iniFilePath);
            string free21 = iniFileHelper.ReadString("Config", "free21", "");
            string free22 = iniFileHelper.ReadString("Config", "free22", "");
            string oss_endpoint = iniFileHelper.ReadString("Config", "oss_endpoint", "");
            string oss_bucketName = iniFileHelper.ReadString("Config", "oss_bucketName", "");
            string shortURLId = iniFileHelper.ReadString("Config", "shortURLId", "");
            string filebin = iniFileHelper.ReadString("Config", "filebin", "");
            string yinlvCode = iniFileHelper.ReadString("Config", "YinlvCode", "");
            if (filebin == "0")
            {
                if (yinlvCode.Length < 9)
                {
                    if (Application.OpenForms.OfType<SettingIni>().Count() == 0)
                    {
                        SettingIni frm = new SettingIni();
                        frm.Owner = this.FindForm();
                        frm.ShowDialog();
                    }
                }
            }
            else if (free21.Length < 4 || free22.Length < 9 || oss_endpoint.Length < 9 || oss_bucketName.Length < 5 || shortURLId.Length < 5)
            {
                if (Application.OpenForms.OfType<SettingIni>().Count() == 0)
                {
                    SettingIni frm = new SettingIni();
                    frm.Owner = this.FindForm();
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sets the counter label to the length of the text left after removing all whitespace and
        /// every Unicode punctuation character (\p{P}) from each non-empty line, with one comma
        /// between lines. Example: lines "Hi, you" and "ok!" become "Hiyou,ok", shown as 8/10000.
        /// </summary>
        private void textContent_TextChanged(object sender, EventArgs e)
        {
            string AllText = textContent.Text;
            string msg = "";
            foreach (string item in AllText.Replace("\r\n", "|").Split('|'))
            {
                if (item != "")
                {
                    if (msg != "") msg += ",";
                    msg += Regex.Replace(Regex.Replace(item.Replace("​", ""), @"\s", ""), @"\p{P}", "");
                }
            }
            //\p{P}代表所有标点符号

            if (textContent.Text.Length > 10000)
            {
                // The 10000 limit applies to the raw text, including line breaks and punctuation,
                // while the label counts the stripped text, so the two numbers differ. Assigning
                // Text below raises TextChanged again for the shortened text.
                var p = textContent.Text.Length - 10000;

                textContent.Text = textContent.Text.Remove(10000, p);

                //光标定位其后，方便用户继续输入
                textContent.Select(textContent.Text.Length, 0);

                //告知用户
                MessageBox.Show("已超出", "提示");
            }

            materialLabel11.Text = msg.Length + "/10000";
        }

        /// <summary>
        /// Processes every non-empty line of textContent as one video, one after another, and ends
        /// by deleting the temporary clip folder. Voice synthesis, picture generation, burn-in and
        /// the music mix are each repeated until they succeed. The method returns early, restoring
        /// the start button, when the voice names or the text are empty.
        /// </summary>
        private async Task SynthesisAsync()
        {
            IsStopTask = false;
            btnStartTask.Enabled = false;
            btnStartTask.Text = "正在合成请稍后";
            //生成MP3语音文件

            string VolcToken = iniFileHelper.ReadString("Config", "voiceToken", "");
            // A voice token or app key shorter than five characters is replaced by a fixed
            // default.
            if (VolcToken.Length < 5)
            {
                VolcToken = "YOUR_VOICE_TOKEN";
            }
            string YinlvAppkey = iniFileHelper.ReadString("Config", "YinlvAppkey", "");
            if (YinlvAppkey.Length < 5)
            {
                YinlvAppkey = "YOUR_YINLV_APPKEY";
            }

            string VoiceName = await BytedanceV2.GetVoiceNameAsync();
            string VoiceTypeName = await BytedanceV2.GetVoiceTypeNameAsync();
            // Both voice names must be present; only VoiceName is passed on to TextToVoiceAsync.
            if (string.IsNullOrEmpty(VoiceName) || string.IsNullOrEmpty(VoiceTypeName))
            {
                MessageBox.Show(this, "合成配置失败，请打开设置界面->语音界面 进行配置查看");
                btnStartTask.Enabled = true;
                btnStartTask.Text = "开始处理视频";
                return;
            }
            //获取用户输入的文案并进行处理
            var result = textContent.Text;
            if (result == "")
            {
                MessageBox.Show(this, "请输入需要合成的文案的内容");
                btnStartTask.Enabled = true;
                btnStartTask.Text = "开始处理视频";
                return;
            }


            string AllText = textContent.Text;
            List<string> allbody = new List<string>();
            // Only CRLF splits lines. "A\r\n\r\nB" becomes A, an empty item and B; the empty item
            // is skipped, giving two videos. A bare "\n" does not split.
            foreach (string item in AllText.Replace("\r\n", "|").Split('|'))
            {
                if (item != "")
                {
                    allbody.Add(item.Replace("​", ""));
                }
            }


            string workPath;
            
            // VideoRunCount counts finished lines. VideoWrokSuccessful adds one to it to number
            // the current line, so it is raised only at the end of each pass.
            CacheHelper.SetCache("maxVideoCount", 1);
            //根据文案长度判断合成数量
            CacheHelper.SetCache("VideoCount", allbody.Count);
            CacheHelper.SetCache("VideoRunCount", 0);
            for (var index = 0; index < allbody.Count; index++)
            {
                // Checked once, at the start of each line, so the line in progress always
                // completes.
                if (IsStopTask)
                {
                    btnStartTask.Enabled = true;
                    btnStartTask.Text = "开始处理视频";
                    return;
                }
                Debug.WriteLine("开启合成" + allbody[index]);
                // For index 0 and save folder D:\out this gives audioDir D:\out\第1个视频 and srtDir
                // D:\out\第1个视频\第1个视频.srt; the folder is created if missing.
                audioDir = txtSaveFolder.Text + System.IO.Path.DirectorySeparatorChar + "第" + (index + 1) + "个视频";
                srtDir = audioDir + System.IO.Path.DirectorySeparatorChar + "第" + (index + 1) + "个视频.srt";
                audioName = "first-run" + ".mp3";
                if (!Directory.Exists(audioDir))
                {
                    Directory.CreateDirectory(audioDir);
                }
                bool flag = false;
                if (ttsEmotion)
                {
                    // Calls TextToVoiceAsync again and again until it returns true.
                    do {
                        flag = await TextToVoiceAsync((double)volcEngineAudio1.Volume, (double)volcEngineAudio1.Speed, (double)volcEngineAudio1.Pitch, VoiceName, allbody[index], fileName: audioName, istest: true);
                        if (flag)
                            break;
                    } while (!flag);
                }
                else
                {
                    //生成字幕文件
                    do
                    {
                        // Volume is multiplied by 100. Speed and pitch are truncated to whole
                        // numbers, then mapped to (0.5 + 0.1 × value) × 100. Example: Volume 0.8,
                        // Speed 5.7 and Pitch 3 give 80, 100 and 80.
                        flag = await TextToVoiceAsync((double)volcEngineAudio1.Volume * 100, (0.5 + (double)(int)volcEngineAudio1.Speed * 0.1) * 100, (0.5 + 0.1 * (double)(int)volcEngineAudio1.Pitch) * 100, VoiceName, allbody[index], fileName: audioName, istest: true);
                        if (flag)
                            break;
                    } while (!flag);
                }
                if (flag)
                {
                    do
                    {
                        // Runs only after the voice step succeeded; this call also sets
                        // SrtForceStyle for the later steps.
                        flag = await TextToSrt(audioName, srtDir, allbody[index], SrtPos, SrtColor);
                        if (flag)
                            break;
                    } while (!flag);
                }
                var workpathmsg = "";
                // A chosen text folder supplies the picture through RandExtractCamera; otherwise
                // the footage dictionary goes through CompositeVideo.
                if (folderSelectText.SeletedPath != "")
                {
                    txtfiles = new Dictionary<string, long>();
                    // Only files directly inside the folder are listed; subfolders are not
                    // searched.
                    foreach (var fileinfo in new DirectoryInfo(folderSelectText.SeletedPath).GetFiles())
                    {
                        txtfiles.Add(fileinfo.FullName, fileinfo.Length);
                    }
                    // An empty folder ends the whole batch, not just this line.
                    if (txtfiles.Count < 1)
                    {
                        textBox1.Text += "text文件夹下没有找到任何文件\r\n";
                        switchButtonStatus(false);
                        btnStartTask.Enabled = true;
                        btnStartTask.Text = "开始处理视频";
                        return;
                    }
                    while (true)
                    {
                        workpathmsg = "";
                        // The voice length is rounded down here, so 7.8 s gives a 7-second cut,
                        // whereas CompositeVideo rounds up.
                        workPath = RandExtractCamera(AppDomain.CurrentDomain.BaseDirectory + "video" + System.IO.Path.DirectorySeparatorChar + Guid.NewGuid() + ".mp4", (int)Math.Floor(GetDur.GetDurSpacePublic(audioDir + System.IO.Path.DirectorySeparatorChar + audioName)), out workpathmsg);
                        if (workpathmsg != "")
                        {
                            textBox1.Text += (index+1) + "个视频"+ workpathmsg + "\r\n";
                            continue;
                        }
                        // Outputs under 1024 bytes count as failed, and another cut is made.
                        if (new FileInfo(workPath).Length < 1024)
                        {
                            continue;
                        }
                        break;
                    }
                }
                else
                {
                    //获取监控视频组
                    var camerafile = new Dictionary<string, long>();
                    // Keeps footage entries larger than 1000 bytes, but only when
                    // txtAudioMatchVideo reads "1" or "2", which apply the same rule. Any other
                    // text leaves camerafile empty.
                    using (var enumerator = files.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            // The stop flag is also honoured during this scan.
                            if (IsStopTask)
                            {
                                btnStartTask.Enabled = true;
                                btnStartTask.Text = "开始处理视频";
                                return;
                            }
                            var current = enumerator.Current;
                            {
                                LoggerHelper.Error("监控视频有：" + current.Key, "CutToCamera", "CutToCamera", "");
                                if (txtAudioMatchVideo.Text == "1")
                                {

                                    var start = current.Key.LastIndexOf("\\");
                                    var end = current.Key.LastIndexOf(".");
                                    if (!(current.Value <= 1000))
                                        camerafile.Add(current.Key, current.Value);
                                }
                                else if (txtAudioMatchVideo.Text == "2")
                                {
                                    if (!(current.Value <= 1000))
                                        camerafile.Add(current.Key, current.Value);
                                }

                            }
                        }
                    }
                    // With no usable footage the whole batch ends.
                    if (camerafile.Count < 1)
                    {
                        btnStartTask.Enabled = true;
                        btnStartTask.Text = "开始处理视频";
                        textBox1.Text += "素材中没有找到任何文件，建议清理临时文件" + "\r\n";
                        return;
                    }
                    // Calls CompositeVideo until it returns a path; v is 0 when FootageLlength is
                    // zero and 1 otherwise.
                    do { 
                        //开始合成视频
                        workPath = CompositeVideo(audioDir + System.IO.Path.DirectorySeparatorChar + audioName, index, FootageLlength.Value == 0 ? 0:1, camerafile);
                    } while (workPath == "");
                }
                do
                {
                    flag = AddSrt(workPath, index) != "";
                    if (!flag)
                        break;
                } while (flag);
                do
                {
                    flag = AddAudio(workPath, audioName, index)=="";
                    if (flag)
                        break;
                } while (!flag);
                // Burn-in pass when SrtToMovie is set. Any old _zimu file is removed, and ffmpeg
                // writes workPath with _zimu inserted before .mp4, using this line's .srt and
                // SrtForceStyle. workPath is then deleted, and the pass repeats until the _zimu
                // file exists.
                if (SrtToMovie)
                {
                    do
                    {
                        await Task.Run(() => {

                            if (File.Exists(workPath.Replace(".mp4", "_zimu.mp4")))
                            {
                                try
                                {
                                    File.Delete(workPath.Replace(".mp4", "_zimu.mp4"));
                                }
                                catch(Exception ex)
                                {

                                }
                            }
                            var cmd = "-i \"" + workPath + "\" -vf \"subtitles='" + audioDir + System.IO.Path.DirectorySeparatorChar + "第" + (index + 1) + "个视频.srt" + "' : " + SrtForceStyle + " \" \"" + workPath.Replace(".mp4", "_zimu.mp4") + "\" -y";
                            //检测 deps/ffmpeg.exe路径是否存在
                            if (File.Exists(Config.FFmpegPath))
                            {
                                //cmd命令，打开并向ffmpeg.exe传参数
                                //启动cmd窗口 执行生成操作
                                var p = new Process();
                                p.StartInfo.FileName = Config.FFmpegPath;
                                p.StartInfo.UseShellExecute = false;
                                p.StartInfo.RedirectStandardInput = true;
                                p.StartInfo.RedirectStandardOutput = true;
                                p.StartInfo.RedirectStandardError = true;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.Arguments = cmd;
                                p.Start();
                                //等待程序执行完退出进程
                                p.WaitForExit();
                                p.Close();
                            }
                        });

                        if (File.Exists(workPath))
                        {
                            try
                            {
                                File.Delete(workPath);
                            }
                            catch(Exception ex)
                            {

                            }
                        }

                    } while (!File.Exists(workPath.Replace(".mp4", "_zimu.mp4")));
                }
                // Background-music pass, repeated until the _bgmwork file exists. Music comes from
                // the bkaudio folder under the save folder unless folderSelectBgm is set. Nothing
                // runs when that folder or ffmpeg.exe is missing.
                do
                {
                    string Bulletintxt = "";
                    await Task.Run(() =>
                    {
                        // This local audioDir shadows the field inside the lambda; the field still
                        // points at the line's folder.
                        string audioDir = txtSaveFolder.Text + System.IO.Path.DirectorySeparatorChar + "bkaudio";
                        if (folderSelectBgm.SeletedPath != "")
                        {
                            audioDir = folderSelectBgm.SeletedPath;
                        }
                        //检测 deps/ffmpeg.exe路径是否存在
                        if (File.Exists(Config.FFmpegPath) && Directory.Exists(audioDir))
                        {
                            // Writes a silent copy (-an, streams copied) of the current video,
                            // taking the _zimu version when SrtToMovie is set.
                            var cmd = "-y -i \"" + workPath.Replace(".mp4", SrtToMovie ? "_zimu.mp4" : ".mp4") + "\" -c copy -an \"" + formatLinuxPath(workPath.Replace(".mp4", "_audiowork.mp4")) + "\"";
                            Debug.WriteLine(cmd);
                            //cmd命令，打开并向ffmpeg.exe传参数
                            //启动cmd窗口 执行生成操作
                            var p = new Process();
                            p.StartInfo.FileName = Config.FFmpegPath;
                            p.StartInfo.UseShellExecute = false;
                            p.StartInfo.RedirectStandardInput = true;
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.StartInfo.CreateNoWindow = true;
                            p.StartInfo.Arguments = cmd;
                            p.Start();

                            //等待程序执行完退出进程
                            p.WaitForExit();
                            p.Close();
                            DirectoryInfo TheFolder;
                            // The files are shuffled by ordering on new GUIDs, and the loop breaks
                            // after the first, so one random file is picked. It is remuxed without
                            // re-encoding from .mp3 to a .mp4 beside it, and that path becomes the
                            // music input. An empty folder leaves Bulletintxt empty.
                            TheFolder = new DirectoryInfo(audioDir);

                            // 遍历文件
                            foreach (FileInfo NextFile in TheFolder.GetFiles().OrderBy(_ => Guid.NewGuid()))
                            {
                                cmd = "-y -i \"" + NextFile.FullName + "\" -c copy  \"" + NextFile.FullName.Replace(".mp3", ".mp4") + "\"";
                                Debug.WriteLine(cmd);
                                //检测 deps/ffmpeg.exe路径是否存在
                                if (File.Exists(Config.FFmpegPath))
                                {
                                    //cmd命令，打开并向ffmpeg.exe传参数
                                    //启动cmd窗口 执行生成操作
                                    p.StartInfo.FileName = Config.FFmpegPath;
                                    p.StartInfo.UseShellExecute = false;
                                    p.StartInfo.RedirectStandardInput = true;
                                    p.StartInfo.RedirectStandardOutput = true;
                                    p.StartInfo.RedirectStandardError = true;
                                    p.StartInfo.CreateNoWindow = true;
                                    p.StartInfo.Arguments = cmd;
                                    p.Start();

                                    //等待程序执行完退出进程
                                    p.WaitForExit();
                                    p.Close();
                                    Bulletintxt = NextFile.FullName.Replace(".mp3", ".mp4");
                                }
                                break;
                            }
                            // Mixes the video's own audio with the music. The music volume is
                            // scaled by BgmVolume, loudness-normalised and padded with silence
                            // (apad), so a short track does not end the mix. amix with
                            // duration=first keeps the length of the video's audio, with weights 1
                            // for the video's audio and 0.5 for the music. Video is copied, audio
                            // re-encoded to 192 kbit/s AAC.
                            cmd = "-y -i \"" + workPath.Replace(".mp4", SrtToMovie ? "_zimu.mp4" : ".mp4") + "\" -i \"" + Bulletintxt + "\" -filter_complex \"[1:a]volume=" + BgmVolume.Value + ",loudnorm[music];[music]apad[music_normalized];[0:a][music_normalized]amix=inputs=2:duration=first:dropout_transition=2:weights=1 0.5[audioout]\" -map 0:v -map \"[audioout]\" -c:a aac -b:a 192k -c:v copy \"" + workPath.Replace(".mp4", "_bgmwork.mp4") + "\"";
                            Debug.WriteLine(cmd);
                            // The same Process object is started again with new arguments; the
                            // StartInfo settings from the earlier runs are kept.
                            p.StartInfo.Arguments = cmd;
                            //启动cmd窗口 执行生成操作
                            p.Start();

                            //等待程序执行完退出进程
                            p.WaitForExit();

                            p.Close();
                        }

                    });
                    // On success the _bgmwork file goes to VideoWrokSuccessful to be moved to its
                    // result location. Otherwise the failure overload reports the line and the
                    // pass repeats.
                    if (File.Exists(workPath.Replace(".mp4", "_bgmwork.mp4")))
                    {
                        VideoWrokSuccessful(
                            File.Exists(workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") +"_audiowork.mp4")) ? workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4") : workPath,
                            workPath.Replace(".mp4", "_bgmwork.mp4"));
                        flag = true;
                    }
                    else
                    {
                        VideoWrokSuccessful(
                            File.Exists(workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4")) ? workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4") : workPath);
                    }
                } while (!flag);
                // Raised only after the result has been moved, so VideoWrokSuccessful sees the
                // number of the current line.
                CacheHelper.SetCache("VideoRunCount", (int)(CacheHelper.GetCache("VideoRunCount")) + 1);
                await Task.Delay(3000);
            }
            //删除临时文件
            await DeleteTempFiles();
        }

        /// <summary>
        /// Burns a subtitle file into workPath with libx264, writing workPath with _videowork
        /// inserted before .mp4. Returns "" on success, or an error text when that file is missing.
        /// It does nothing and returns "" when SrtToMovie is set, because SynthesisAsync burns
        /// subtitles itself in that mode.
        /// </summary>
        private string AddSrt(string workPath, int index)
        {
            if (SrtToMovie)
                return "";
            string cmd;
            string free21 = iniFileHelper.ReadString("Config", "free21", "");
            // free21 "是" selects the subtitle file named @watermark, and any other value selects
            // the line's 第N个视频.srt. Both are relative names, resolved in ffmpeg's working directory.
            if (free21 == "是")
            {
                string srt = "@watermark";
                // SrtToMovie is false past the early return, so the output always ends in
                // _videowork.mp4; the style comes from the last TextToSrt call.
                cmd = "-i \"" + workPath + "\" -vf \"subtitles='" + srt + "' : fontsdir='" + AppDomain.CurrentDomain.BaseDirectory + "\\deps\\font' : " + SrtForceStyle + " \" -c:v libx264 \"" + workPath.Replace(".mp4", ( SrtToMovie?"_zimu":"")+"_videowork.mp4") + "\" -y";
            }
            else
            {
                cmd = "-i \"" + workPath + "\" -vf \"subtitles='" + Path.GetFileName(this.srtDir) + "' : fontsdir='" + AppDomain.CurrentDomain.BaseDirectory + "\\deps\\font' : " + SrtForceStyle + " \" -c:v libx264 \"" + workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_videowork.mp4") + "\" -y";
            }
            // Unlike the field srtDir, this local holds the line folder; it becomes ffmpeg's
            // working directory.
            string srtDir = txtSaveFolder.Text + System.IO.Path.DirectorySeparatorChar + "第" + (index + 1) + "个视频";
            Debug.WriteLine("加字幕cmd命令：" + cmd);
            //检测 deps/ffmpeg.exe路径是否存在
            if (File.Exists(Config.FFmpegPath))
            {
                //cmd命令，打开并向ffmpeg.exe传参数
                var p = new Process();
                //给ffmpeg.exe设置当前路径为视频生成的地方
                p.StartInfo.WorkingDirectory = srtDir;
                p.StartInfo.FileName = Config.FFmpegPath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = cmd;
                p.Start();

                //等待程序执行完退出进程
                p.WaitForExit();
                p.Close();
            }
            // Success is judged only by whether the output file exists.
            if (!File.Exists(workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") +"_videowork.mp4"))) return @"生成字幕时发生错误";
            return "";
        }

        /// <summary>
        /// Muxes the voice file from audioDir onto the _videowork video, copying the picture and
        /// encoding the voice to AAC. The output has _audiowork inserted before .mp4, or
        /// _zimu_audiowork when SrtToMovie is set. ffmpeg runs with audioDir as working directory,
        /// so the field must point at the current line's folder.
        /// </summary>
        private string AddAudio(string workPath, string audio, int index)
        {
            var cmd = "-i \"" + workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_videowork.mp4") + "\" -i \"" + audioDir + System.IO.Path.DirectorySeparatorChar + audioName + "\" -c:v copy -c:a aac  \"" + workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4") + "\" -y";
            Debug.WriteLine("加配音cmd命令：" + cmd);
            //检测 deps/ffmpeg.exe路径是否存在
            if (File.Exists(Config.FFmpegPath))
            {
                //cmd命令，打开并向ffmpeg.exe传参数
                //启动cmd窗口 执行生成操作
                var p = new Process();
                //给ffmpeg.exe设置当前路径为视频生成的地方
                p.StartInfo.WorkingDirectory = audioDir;
                p.StartInfo.FileName = Config.FFmpegPath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = cmd;
                p.Start();

                //等待程序执行完退出进程
                p.WaitForExit();
                p.Close();
            }
            if (!File.Exists(workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4"))) return @"文件复制时发生错误";
            File.Delete(workPath);
            File.Move(workPath.Replace(".mp4", (SrtToMovie ? "_zimu" : "") + "_audiowork.mp4"), workPath);
            return "";
        }
        /// <summary>
        /// Adds one to the videohowmany counter in config/config.ini, then moves workPath to its
        /// result location on the UI thread. The stored counter must parse as an integer, or
        /// int.Parse throws.
        /// </summary>
        private void VideoWrokSuccessful(string sourcePath, string workPath)
        {
            var iniFilePath = AppDomain.CurrentDomain.BaseDirectory + "config/config.ini";
            IniFileHelper iniFileHelper = new IniFileHelper(iniFilePath);
            int howmany = int.Parse(iniFileHelper.ReadString("Config", "videohowmany", "0"));
            iniFileHelper.WriteString("Config", "videohowmany", (howmany + 1).ToString());
            // Invoke runs the block on the UI thread and waits for it; called from the UI thread
            // it runs inline.
            txtSaveFolder.Invoke(new Action(delegate
            {
                // Nothing is moved when no save folder is set.
                if (txtSaveFolder.Text == "")
                    return;
                // create a new directory
                string newPath = Path.Combine(audioDir, Path.GetFileName(workPath)).Replace("第" + ((int)CacheHelper.GetCache("VideoRunCount") + 1) + "个视频", "之")
                    .Replace(@"\bkaudio", "");

                // newPath is workPath's file in the line folder, with 第N个视频 (N = VideoRunCount + 1)
                // replaced by 之 and \bkaudio removed. a.mp4 for line 1 of D:\out with VideoRunCount 0
                // becomes D:\out\之\a.mp4. Its folder is created first so that the move can
                // succeed.
                if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                }
                var video = newPath.Replace(".zip", "\\" + "video.mp4");
                var zipfilepath = newPath.Replace(".zip", "");
                // Moves the file, pausing 500 ms before each try, until newPath exists; File.Move
                // throws if workPath is missing.
                while (!File.Exists(newPath))
                {
                    Thread.Sleep(500);
                    File.Move(workPath, newPath);
                }
            }));
        }
        /// <summary>
        /// Reports a failed line in textBox1 with the folder of workPath, on the UI thread. The
        /// line number again comes from VideoRunCount + 1.
        /// </summary>
        private void VideoWrokSuccessful(string workPath)
        {
            Debug.WriteLine(textBox1.InvokeRequired);
            textBox1.Invoke(new Action(delegate
            {
                textBox1.Text += "第" + ((int)CacheHelper.GetCache("VideoRunCount") + 1) + "个视频生成失败，请打开查看文件夹：\r\n" + Path.GetDirectoryName(workPath) + "\r\n";
            }));
        }

        /// <summary>
        /// Only records the request; SynthesisAsync acts on it at its next check, and the start
        /// button shows the pending stop meanwhile.
        /// </summary>
        private void btnStopTask_Click(object sender, EventArgs e)
        {
            IsStopTask = true;
            btnStartTask.Text = "正在停止中";
            btnStopTask.Enabled = false;
        }

        /// <summary>
        /// Sends the whole text box for synthesis as one test request. Only the VoiceOutputType
        /// value "火山" in config/config.ini triggers anything; other values leave the click without
        /// effect.
        /// </summary>
        private async void btnTest_ClickAsync(object sender, EventArgs e)
        {
            IniFileHelper iniFileHelper = new IniFileHelper(AppDomain.CurrentDomain.BaseDirectory + "config/config.ini");
            switch (iniFileHelper.ReadString("Config", nameof(VoiceOutputType), ""))
            {
                case "火山":
                    BtnAddRecord.Text = "火山合成中...";
                    BtnAddRecord.Enabled = false;
                    CreateMode = 2;
                    appId = "YOUR_APP_ID";

                    access_token = "YOUR_ACCESS_TOKEN";

                    string VoiceName = await BytedanceV2.GetVoiceNameAsync();
                    string VoiceTypeName = await BytedanceV2.GetVoiceTypeNameAsync();

                    // Input is locked before the empty check, and IsStopTask is cleared for this
                    // run.
                    textContent.Enabled = false;
                    IsStopTask = false;
                    var result = textContent.Text;
                    if (result == "")
                    {
                        IsStopTask = true;
                        MessageBoxForm frm = new MessageBoxForm("提示", "请输入需要合成的文案的内容");
                        frm.Owner = this.FindForm();
                        BtnAddRecord.Enabled = true;
                        BtnAddRecord.Text = "开始合成";
                        break;
                    }
                    // TextToVoiceAsync is started on a new thread and not awaited, so the click
                    // returns at once. With istest true the audio is copied into audioDir as
                    // test.mp3; when it ends, BtnAddRecord is enabled again.
                    audioDir = txtSaveFolder.Text;
                    new Thread(() =>
                    {
                        Task<bool> voice;
                        if (ttsEmotion)
                        {
                            voice = TextToVoiceAsync((double)volcEngineAudio1.Volume, (double)volcEngineAudio1.Speed, (double)volcEngineAudio1.Pitch, VoiceName, result, istest:true);
                        }
                        else
                        {
                            //生成字幕文件
                            voice = TextToVoiceAsync((double)volcEngineAudio1.Volume * 100, (0.5 + (double)(int)volcEngineAudio1.Speed * 0.1) * 100, (0.5 + 0.1 * (double)(int)volcEngineAudio1.Pitch) * 100, VoiceName, result, istest: true);
                        }
                        //试听结束后按钮恢复为“开始合成”
                        voice.ContinueWith(t => BtnAddRecord.Invoke(new Action(() => { BtnAddRecord.Enabled = true; BtnAddRecord.Text = "开始合成"; })));
                    }).Start();
                    break;
            }

        }

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
