/*
 * Turns a folder of images into a batch of slideshow videos with music and optional subtitles.
 * btnStart_Click stores the chosen size in videoChangeScale before InputPathChange fills files
 * with the images, cutting large non-square ones into slices, and before InputMusicPathChange
 * fills musicFiles. That order matters because slicing reads videoChangeScale. It then queues up
 * to 100 jobs, each running CreateVideo. CreateVideo merges the images through MergeListVideo,
 * copies the result to a GUID-named file, runs insertBgMusic and deletes the copy. When
 * AutoAudioToSrt is set, it also passes insertBgMusic's return value to addSrt. GetMusicFile hands
 * out tracks from musicFiles, consuming them as it goes.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Newtonsoft.Json;
using TKSDK;
using TKSDK.Helper;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class ImageToVideo : BaseControls
    {
        /// <summary>
        /// 视频处理队列
        /// </summary>
        QueueManager taskManager =null;

        /// <summary>
        /// 是否循环添加背景音乐
        /// </summary>
        bool isMusicLoop = true;

        /// <summary>
        /// 视频尺寸转
        /// </summary>
        string videoChangeScale = "";

        /// <summary>
        /// 停止任务
        /// </summary>
        bool isStop = false;

        /// <summary>
        /// 创建视频数量
        /// </summary>
        int CreateVideoCount = 0;

        /// <summary>
        /// 单视频图片数量
        /// </summary>
        int singleVideoImage = 0;

        /// <summary>
        /// 是否语音转字幕
        /// </summary>
        bool AutoAudioToSrt = false;

        /// <summary>
        /// 字幕位置
        /// </summary>
        string SrtLocation = "";

        /// <summary>
        /// 字幕颜色
        /// </summary>
        string SrtColor = "";

        /// <summary>
        /// 字幕样式
        /// </summary>
        string SrtForceStyle = "";


        /// <summary>
        /// 图片资料夹
        /// </summary>
        Dictionary<string, long> files = new Dictionary<string, long>();

        /// <summary>
        /// 音乐资料夹
        /// </summary>
        List<string> musicFiles = new List<string>();

        public ImageToVideo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载背景音乐
        /// </summary>
        private void InputMusicPathChange()
        {
            //逐一读取档案列表
            musicFiles = new List<string>();

            //交错音乐模式
            if (radMuisc.Checked)
            {
                // Interleaved mode takes every file in the music folder without checking its
                // extension.
                musicFiles = Directory.GetFiles(folderSelect_Musics.Folder).ToList();
            }
            else
            {
                //单文件模式
                var files1 = Directory.GetFiles(folderSelect_Musics.Folder);

                //确保是音乐文件
                for (int i = 0; i < files1.Length; i++)
                {
                    // Single-file mode keeps only files ending in .mp3, .aac, .wav or .wma.
                    // EndsWith is case-sensitive here, so song.MP3 is skipped.
                    var item = files1[i];
                    if (item.EndsWith(".mp3")
                        || item.EndsWith(".aac")
                        || item.EndsWith(".wav")
                        || item.EndsWith(".wma")
                        )
                    {
                        musicFiles.Add(item);
                    }
                }
            }
        }


        /// <summary>
        /// 加载视频图片
        /// </summary>
        private void InputPathChange()
        {
            // These are last-write times as FILETIME values, in the same order as the second
            // GetFiles call below. So list[i] belongs to files1[i] as long as the folder does not
            // change between the two calls.
            var list = Directory.GetFiles(folderSelect_Source.Folder).Select(s => new FileInfo(s).LastWriteTime.ToFileTime()).ToList();

            //逐一读取档案列表
            files = new  Dictionary<string, long>();

            var files1 = Directory.GetFiles(folderSelect_Source.Folder);

            //计算宽高
            var Scale = this.videoChangeScale.Split('*');
            // The part before '*' is the width and the part after it is the height, e.g.
            // "1080*1920" gives 1080 wide and 1920 tall. A string with no '*' leaves Scale with
            // one element, and Scale[1] then throws.
            var videoWidth = Scale[0].Trim().ToInt(1920);
            var videoHeight = Scale[1].Trim().ToInt(1920);


            //确保是图片文件
            for (int i = 0; i < files1.Length; i++)
            {
                var item = files1[i];
                // Only these extensions count as images, matched case-sensitively, so photo.JPG is
                // ignored.
                if (item.EndsWith(".png")
                    || item.EndsWith(".jpg")
                    || item.EndsWith(".jpeg")
                    || item.EndsWith(".bmp")
                    || item.EndsWith(".webp")
                    || item.EndsWith(".gif")
                    || item.EndsWith(".jpe")
                    || item.EndsWith(".jfif")
                    || item.EndsWith(".fif")
                    )
                {
                    if (File.Exists(item))
                    {
                        var img = Image.FromFile(item);
                        // Square images are kept whole at any size. Non-square images smaller than
                        // the target in either dimension are dropped without a message.
                        if (img.Width == img.Height)
                        {
                            files.Add(item, list[i]);
                        }
                        else
                        {
                            //检查尺寸 如果大于1080 需要拆分
                            if (img.Width >= videoWidth && img.Height >= videoHeight)
                            {
                                // Integer division sets how many target-sized slices are cut, e.g.
                                // a 1080x4000 image at 1080*1920 gives 2 slices and the last 160
                                // rows are not used. The source image itself is not added.
                                var num = img.Height / videoHeight;
                                int x = 0, y = 0;
                                for (int k = 0; k < num; k++)
                                {
                                    //生成图片
                                    var img1 = 服务器操作.无状态.截图(item, videoWidth, videoHeight, x, y);
                                    // Each slice is named by turning the extension into _k.png,
                                    // e.g. a.jpg with k = 1 becomes a_1.png. It is saved beside
                                    // the source, so a later run finds it in the folder and cuts
                                    // it again into a_1_0.png.
                                    var newName = item.Replace(".png", "_" + k + ".png")
                                        .Replace(".jpg", "_" + k + ".png")
                                        .Replace(".jpeg", "_" + k + ".png")
                                        .Replace(".bmp", "_" + k + ".png")
                                        .Replace(".webp", "_" + k + ".png")
                                        .Replace(".gif", "_" + k + ".png")
                                        .Replace(".jpe", "_" + k + ".png")
                                        .Replace(".jfif", "_" + k + ".png");
                                    //按照存放图片路径重命名
                                    img1.Save(newName);
                                    img1.Dispose();
                                    // Slices carry the current time rather than a file time.
                                    // Dictionary.Add throws ArgumentException if a slice name is
                                    // already a key.
                                    files.Add(newName, DateTime.Now.ToFileTime());
                                    // 下一张从下面接着截
                                    y += videoHeight;
                                }
                            }
                        }
                        // Released once measured and cut, so the file is not left open.
                        img.Dispose();



                    }
                }
            }
            // Shows the loaded set as indented JSON, with one path to file-time pair per entry.
            txtImages.Text = JsonConvert.SerializeObject(files, Formatting.Indented);
        }
        /// <summary>
        /// 开始任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            folderSelect_Source.Check();
            folderSelect_Output.Check();
            folderSelect_Musics.Check();

            // Writes the parsed values back into the fields, passing 3 and 10 to ToInt as the
            // fallbacks.
            txtImagePlaySecond.Text = txtImagePlaySecond.Text.Trim().ToInt(3).ToString();
            txtCountNumber.Text = txtCountNumber.Text.Trim().ToInt(10).ToString();


            isStop = false;
            // This must run before InputPathChange, which splits videoChangeScale to size the
            // slices. The horizontal option reads VideoChangeScaleHerizontal with 1920*1080 as the
            // second argument; otherwise VideoChangeScaleVertical is read with 1080*1920.
            videoChangeScale = this.radio1920x1080.Checked ? searchParam("VideoChangeScaleHerizontal", "1920*1080") : searchParam("VideoChangeScaleVertical", "1080*1920");
            InputPathChange();
            InputMusicPathChange();

            var ImageSecond = this.txtImagePlaySecond.Text.ToInt(3);
            // The estimated length is seconds per image times image count, e.g. 3 s and 40 images
            // give 120 s.
            var ws = ImageSecond * this.files.Count;


            // The hh format shows only the hours part, so lengths of a day or more lose the days,
            // e.g. 90000 s shows as 01:00:00.
            var Times = TimeSpan.FromSeconds(ws).ToString(@"hh\:mm\:ss");


            AddMsg("预计每一个视频 生成秒数 " + (ImageSecond * this.files.Count));
            AddMsg("预计每一个视频 生成时间 " + Times);

            var index = 0;
            //循环生成任务
            int count = txtCountNumber.Text.Trim().ToInt(10);    //multipe videos

            // A new queue replaces the previous one on each Start, so StopWork only reaches the
            // latest run.
            taskManager = new QueueManager((_count) => _count < 100, 1);

            // Adds at most 100 jobs whatever the count says, e.g. 150 gives 100. A count of 0 or
            // less adds none.
            for (var main = 1; main <= count && main <= 100; main++)
            {
                // If the queue reports Stop before all jobs are added, it is stopped and Run is
                // never called for this click.
                if (taskManager.JobState == TKSDK.JobStates.Stop)
                {
                    taskManager.Stop();
                    return;
                }

                // The second argument is the estimated length plus 30, e.g. 3 × 40 + 30 = 150.
                // Each job takes its own index (0, 1, 2, ...) for its subtitle file and merge name.
                var jobIndex = index++;
                taskManager.AddJobWork(() =>
                {
                    CreateVideo(jobIndex);

                }, ImageSecond * this.files.Count + 30);
            }

            // Run starts only after every job is queued, with IsAllDone passed as its callback.
            taskManager.Run(IsAllDone);
            //检查执行结果, 执行后续动作
        }

        /// <summary>
        /// 创建视频
        /// </summary>
        void CreateVideo(int index)
        {
            // Reads the seconds per image again from the field that btnStart_Click already
            // normalised.
            var ImageSecond = this.txtImagePlaySecond.Text.ToInt(3);
            // A fresh GUID name keeps each job's copy apart from the others in the output folder.
            var workPath = this.folderSelect_Output.Folder + "/" + Guid.NewGuid().ToString() + ".mp4";
            //拼接所有
            var result = MergeListVideo(files.Select(c => c.Key).ToList(), ImageSecond, videoChangeScale, index);

            //文件拷贝 到输出路径

            if (File.Exists(result))
            {
                // Later stages run only when the merge left a file at the returned path; otherwise
                // nothing else happens in this job.
                AddMsg("图片拼接完成： " + result);
                File.Copy(result, workPath);
                //开始进行添加视频背景音乐
                result = insertBgMusic(workPath, index);
                // The copy exists only as input for the music stage and is deleted once that stage
                // has run.
                if (File.Exists(workPath)) File.Delete(workPath);



                //扬声器语音转字幕
                if (AutoAudioToSrt)
                {
                    //进行添加字幕
                    addSrt(result, index);
                }

            }
        }

        /// <summary>
        /// 拼接视频
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns> 
        string MergeListVideo(List<string> ShotVideoList, int ImageSecond, string VideoScale, int index)
        {
            // These starting values are always overwritten by the split below.
            int ScaleWidth = 1920;
            int ScaleHeight = 1080;

            var arr = VideoScale.Split('*');
            // The first part goes to ScaleWidth and the second to ScaleHeight, so "1080*1920"
            // gives ScaleWidth 1080 and ScaleHeight 1920, as InputPathChange reads it.
            ScaleHeight = arr[1].Trim().ToInt(1920);
            ScaleWidth = arr[0].Trim().ToInt(1080);
            //FFMpeg命令行 进行图片转视频 然后转 视频拼接

            string result = "";

            AddMsg("视频批量创建开始..." + result);

            //开始创建视频
            result = MergeFilesToOneVideo(files, ImageSecond, ScaleHeight, ScaleWidth, index.ToString());

            AddMsg("视频批量创建结束..." + result);

            //去片头片尾 简单片头，不要黑边
            result = prependReleaseVideo2(folderSelect_Output.Folder, result, ScaleWidth, ScaleHeight, "20");
            return result;
        }

        /// <summary>
        /// 背景音乐
        /// </summary>
        /// <param name="workPath"></param>
        string insertBgMusic(string workPath, int index)
        {
            //添加背景音乐
            var platform = getApplicationFile("resource/ffmpeg.exe");

            var result = "";
            ReadTTS = false;

            // -y overwrites the output and -stream_loop -1 repeats the music input without end.
            // -c:v copy keeps the video stream without re-encoding, and the maps take the picture
            // from the first input and the sound from the music. -shortest ends the output with
            // the shorter stream, which with endless music is the video. The new video's path is
            // returned.
            var output = this.folderSelect_Output.Folder + "\\" + Guid.NewGuid().ToString() + ".mp4";
            result = platform + " -y -i " + repalceFileName(workPath) //添加背景音乐
                + " -stream_loop -1 -i " + repalceFileName(this.GetMusicFile())
                + " -c:v copy -c:a aac -map 0:v -map 1:a -shortest " + repalceFileName(output);
            var read = CMDHelper.CMD(result);

            return output;
        }



        /// <summary>
        /// 字幕
        /// </summary>
        /// <param name="workPath"></param>
        string addSrt(string workPath, int index)
        {
            //扬声器-语音识别-增加字幕

            var result = this.folderSelect_Output.Folder + "\\" + Guid.NewGuid().ToString() + ".mp4";

            var platform = getApplicationFile("resource/ffmpeg.exe");

            var srtLocation = this.SrtLocation;
            var srtcolor = this.SrtColor;
            var srtForceStyle = this.SrtForceStyle;

            // The subtitle file is looked up by index in the output folder and must already exist,
            // since FileMode.Open throws FileNotFoundException otherwise.
            var srtfilename = this.folderSelect_Output.Folder + "/subtitle" + index + ".srt";

            //输出的srt文件是BOM方式，需要转为utf-8
            var utf8 = new UTF8Encoding(false);
            using (var file = new FileStream(srtfilename, FileMode.Open, FileAccess.Read)) //输入文件
            {
                // Encoding.Default is the system ANSI code page, but StreamReader still honours a
                // byte-order mark. So a UTF-8 file with a BOM is read as UTF-8 with the mark
                // dropped.
                using (StreamReader reader = new StreamReader(file, Encoding.Default))
                {
                    var result1 = reader.ReadToEnd();
                    // Closing the reader releases the input stream before the same path is
                    // reopened with FileMode.Create, which truncates it. The text is already in
                    // memory by then.
                    reader.Close();
                    using (var outFile = new FileStream(srtfilename, FileMode.Create, FileAccess.Write)) //输出文件
                    {
                        // UTF8Encoding(false) writes the text back with no byte-order mark.
                        using (StreamWriter write = new StreamWriter(outFile, utf8))
                        {
                            write.Write(result1);
                            write.Close();
                        }
                    }
                }

            }

            // The subtitles filter reads the converted subtitle file and draws the text into the
            // picture, so the video is re-encoded. force_style gets SrtColor and SrtForceStyle
            // joined by a comma.
            var cmd = platform + " -y -i " + repalceFileName(workPath)
                + " -vf " + " subtitles=" + repalceFileName(srtfilename)
                + ":force_style=\"" + repalceFileName(srtcolor) + "," + srtForceStyle + "\""
                + " "
                + repalceFileName(result);
            var read = CMDHelper.CMD(cmd);

            //删除视频
            if (this.deleteVideos)
            {
                // When deleteVideos is set, the video passed in is removed after ffmpeg has run.
                File.Delete(workPath);
            }
            transToM3u8(result);

            return result;


        }

        /// <summary>
        /// 停止任务
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Start resets isStop to false, so the first click sets it and the next clears it.
            // When _WinFormsMutliThreadMode is true, only the flag changes here.
            isStop = !isStop;
            //区分线程模式 还是 任务模式
            if (!_WinFormsMutliThreadMode)
                StopWork();
        }

        /// <summary>
        /// Runs on the UI thread from the Stop click and does nothing when isStop is false.
        /// Otherwise it disables both buttons while taskManager.Stop runs, ignores any exception it
        /// throws, then restores them.
        /// </summary>
        private void StopWork()
        {
            if (isStop)
            {
                btnStart.Enabled = false;
                btnStop.Text = "结束中...";
                btnStop.Enabled = false;

                try
                {
                    if (taskManager != null)
                        taskManager.Stop();
                }
                catch (Exception)
                {
                }


                btnStart.Enabled = true;
                btnStop.Text = "停止";
                btnStop.Enabled = true;
            }
        }


        /// <summary>
        /// 获取背景音乐路径
        /// </summary>
        public string GetMusicFile()
        {
            //如果多个模式关闭，那么多视频将不会使用同一个背景音乐
            if (radMuisc.Checked)
            {
                // Interleaved mode draws from filenameList, a working copy refilled from
                // musicFiles whenever it is empty.
                if (filenameList.Count == 0 && this.musicFiles!=null)
                    filenameList = this.musicFiles.ToList();

                var filename = "";

                if (filenameList != null && filenameList.Count != 0)
                {
                    // Seeding from a new GUID keeps Random instances created in quick succession
                    // from sharing a tick-based seed and repeating picks.
                    var random = new Random(Guid.NewGuid().GetHashCode());
                    var idx = random.Next(filenameList.Count);
                    filename = filenameList[idx];
                    // Removing the pick means no track repeats until the pool is used up, e.g.
                    // with 3 tracks the first 3 videos each get a different one.
                    filenameList.Remove(filename);

                    //没有关闭模式则重置
                    if (isMusicLoop && filenameList.Count == 0)
                    {
                        // With isMusicLoop set, the call that empties the pool reloads the folder
                        // and refills it. So a fourth video with 3 tracks draws from a full set
                        // again.
                        AddMsg("批量视频创建 背景音乐分发不够... 重新随机 重新加载", Color.Red);
                        InputMusicPathChange();
                        filenameList = this.musicFiles.ToList();
                    }

                }
                else
                {
                    //如果数量为0 
                    AddMsg("批量视频创建 背景音乐分发不够... 重新随机 重新加载 并重置队列", Color.Red);
                    // With an empty pool, this call reloads musicFiles but returns an empty path,
                    // so only the next call can get a track.
                    InputMusicPathChange();
                }

                AddMsg("挑选背景音乐...", Color.Blue);
                AddMsg(filename, Color.Blue);
                return filename;
            }
            else
            {
                // Single-file mode hands out musicFiles in folder order and removes each one, so
                // no track repeats. Both isMusicLoop branches behave the same.
                if (isMusicLoop)
                {
                    if(this.musicFiles!=null)
                    if (this.musicFiles.Count != 0)
                    {
                        var filename = this.musicFiles[0];

                        AddMsg("挑选背景音乐...", Color.Blue);
                        AddMsg(filename, Color.Blue);
                        this.musicFiles.Remove(filename);
                        return filename;
                    }

                    // Once musicFiles is used up, this call reloads the folder and returns an
                    // empty path. The next call starts again from the first file.
                    AddMsg("批量视频创建 背景音乐分发不够... 要创建的视频数量大于背景音乐数量", Color.Red);
                    InputMusicPathChange();
                }
                else
                {
                    if(this.musicFiles!=null)
                    if (this.musicFiles.Count != 0)
                    {
                        var filename = this.musicFiles[0];
                        AddMsg("挑选背景音乐...", Color.Blue);
                        AddMsg(filename, Color.Blue);
                        this.musicFiles.Remove(filename);
                        return filename;
                    }

                    //如果数量为0 
                    AddMsg("批量视频创建 背景音乐分发不够... 要创建的视频数量大于背景音乐数量", Color.Red);
                    InputMusicPathChange();
                }

            }

            //没有配置背景音乐
            return "";
        }

        private void folderSelect_Source_Load(object sender, EventArgs e)
        {

        }
    }
}
