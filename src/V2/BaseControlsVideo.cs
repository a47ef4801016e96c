/*
 * 图片转视频页面用到的共用方法：输出提示、读取参数、图片拼接成视频、统一画面尺寸、程序文件路径、路径加引号、转 m3u8。
 * 视频处理都运行一条 ffmpeg 命令（Config.FFmpegPath），路径中的 \ 在非 Windows 系统上换成 /。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TikTokHelper.V2.V2Common;
using TKSDK.Helper;

namespace TikTokHelper.V2
{
    public partial class BaseControls
    {
        /// <summary>
        /// 是否朗读（语音）
        /// </summary>
        public bool ReadTTS;

        /// <summary>
        /// 处理后删除原视频
        /// </summary>
        public bool deleteVideos;

        /// <summary>
        /// 多线程模式（停止时只改标记）
        /// </summary>
        public bool _WinFormsMutliThreadMode;

        /// <summary>
        /// 待分发的背景音乐
        /// </summary>
        public List<string> filenameList = new List<string>();

        /// <summary>
        /// Backing field for the lazily created count box.
        /// </summary>
        private TextBox _txtCountNumber;

        /// <summary>
        /// 生成数量（空时按10个）
        /// </summary>
        public TextBox txtCountNumber
        {
            // Created on first access; later reads return the same instance.
            get { return _txtCountNumber ?? (_txtCountNumber = new TextBox { Name = "txtCountNumber" }); }
        }

        /// <summary>
        /// 写入页面上的日志框
        /// </summary>
        public void AddMsg(string msg, Color color = default(Color))
        {
            // Always writes to the page log only and never shows a dialog.
            ShowInfo(msg, false, true);
        }

        /// <summary>
        /// 读取 config.ini [Video] 中的参数，没有时返回 defaultValue
        /// </summary>
        public string searchParam(string key, string defaultValue)
        {
            // Reads config.ini on each call; an empty value falls back to defaultValue.
            var value = new IniFileHelper("config.ini").IniReadValue("Video", key);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// 全部任务结束
        /// </summary>
        public void IsAllDone()
        {
            AddMsg("全部任务完成");
        }

        /// <summary>
        /// 程序文件路径，resource/ffmpeg.exe 指向本机的 ffmpeg
        /// </summary>
        public string getApplicationFile(string file)
        {
            // Any file whose name without extension is ffmpeg, such as resource/ffmpeg.exe, maps
            // to Config.FFmpegPath. Every other file resolves under the application base
            // directory.
            if (Path.GetFileNameWithoutExtension(file) == "ffmpeg") return Config.FFmpegPath;
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        /// <summary>
        /// 路径加引号（非 Windows 系统上 \ 换成 /）
        /// </summary>
        public string repalceFileName(string path)
        {
            // The separator is '/' on Unix-like systems, where backslashes are converted.
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            // Existing quotes are trimmed first, so an already quoted path is not quoted twice.
            return "\"" + path.Trim('"') + "\"";
        }

        /// <summary>
        /// 图片按时间顺序拼接成视频，每张显示 second 秒，等比缩放后居中放到 width*height 的画面里；返回视频路径，失败返回空串
        /// </summary>
        public string MergeFilesToOneVideo(Dictionary<string, long> images, int second, int height, int width, string index)
        {
            // An empty set returns "" without running ffmpeg.
            if (images.Count == 0) return "";
            // Index plus a GUID keeps parallel jobs from writing to the same temp file.
            var output = Path.Combine(Path.GetTempPath(), "ImageToVideo_" + index + "_" + Guid.NewGuid().ToString("N") + ".mp4");
            var cmd = new StringBuilder(repalceFileName(Config.FFmpegPath) + " -y");
            var filter = new StringBuilder();
            // Inputs are ordered by the long value stored for each path, smallest first.
            var list = images.OrderBy(c => c.Value).Select(c => c.Key).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                // Each image becomes its own input, looped at 25 fps for second seconds.
                cmd.Append(" -loop 1 -framerate 25 -t " + second + " -i " + repalceFileName(list[i]));
                // Each input is scaled to fit inside width×height, padded to the centre, and given
                // square pixels and yuv420p so all concat inputs match. For example, a 1000×500
                // image in 1080×1920 scales to 1080×540 with 690 px of padding above.
                filter.Append($"[{i}:v]scale={width}:{height}:force_original_aspect_ratio=decrease,pad={width}:{height}:(ow-iw)/2:(oh-ih)/2,setsar=1,format=yuv420p[v{i}];");
            }
            for (int i = 0; i < list.Count; i++) filter.Append($"[v{i}]");
            // Labels v0…vN-1 are listed in input order, then joined into a single video-only
            // stream.
            filter.Append($"concat=n={list.Count}:v=1:a=0[v]");
            cmd.Append(" -filter_complex \"" + filter + "\" -map \"[v]\" -c:v libx264 " + repalceFileName(output));
            // Success is judged only by whether the output file exists afterwards.
            CMDHelper.CMD(cmd.ToString());
            return File.Exists(output) ? output : "";
        }

        /// <summary>
        /// 统一画面为 width*height（铺满裁剪，不要黑边），帧率 fps，输出到 outFolder\temp；返回视频路径，失败返回空串
        /// </summary>
        public string prependReleaseVideo2(string outFolder, string video, int width, int height, string fps)
        {
            // A missing input returns "" before any folder is created.
            if (!File.Exists(video)) return "";
            var folder = Path.Combine(outFolder, "temp");
            Directory.CreateDirectory(folder);
            var output = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".mp4");
            // The frame is scaled to cover width×height, then centre-cropped. For example,
            // 1920×1080 into 1080×1920 scales to about 3413×1920 and crops the middle 1080 px. -an
            // drops audio.
            CMDHelper.CMD(repalceFileName(Config.FFmpegPath) + " -y -i " + repalceFileName(video)
                + $" -vf \"scale={width}:{height}:force_original_aspect_ratio=increase,crop={width}:{height},setsar=1\" -r {fps} -c:v libx264 -an "
                + repalceFileName(output));
            // The source is deleted after the command whatever the outcome, so callers must not
            // reuse the video path.
            File.Delete(video);
            return File.Exists(output) ? output : "";
        }

        /// <summary>
        /// 视频转成同名的 m3u8 切片
        /// </summary>
        public void transToM3u8(string video)
        {
            // Quotes are removed so ChangeExtension works on the bare path, putting a.mp4's
            // playlist at a.m3u8 beside it. Streams are copied, not re-encoded, into 10 s
            // segments, and list size 0 keeps every segment in the playlist.
            video = video.Trim('"');
            CMDHelper.CMD(repalceFileName(Config.FFmpegPath) + " -y -i " + repalceFileName(video)
                + " -c copy -f hls -hls_time 10 -hls_list_size 0 " + repalceFileName(Path.ChangeExtension(video, ".m3u8")));
        }
    }
}
