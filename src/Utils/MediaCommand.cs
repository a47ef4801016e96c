/*
 * 模板合成用的 FFmpeg 命令：取帧、把原视频放进模板画面（按宽高或按宽度）；读视频时长；目录与文件复制。
 */
using System;
using System.IO;
using TikTokHelper.Helpers;

namespace TikTokHelper.Utils
{
    /// <summary>
    /// 视频元数据
    /// </summary>
    public class VideoData
    {
        /// <summary>
        /// 时长（秒），读不到时为 0
        /// </summary>
        public double Duration { get; set; }
    }

    public class MediaHelper
    {
        public static MediaHelper CreateNewFfmpeg()
        {
            return new MediaHelper();
        }

        public VideoData GetVideoData(string path)
        {
            return new VideoData { Duration = File.Exists(path) ? FfmpegHelper.getSecond(path) : 0 };
        }
    }

    public class MediaCommand
    {
        /// <summary>
        /// 取视频第一秒的一帧存为 bmp，返回 { 视频, 图片 }
        /// </summary>
        public string[] getpicsDecode(string video, string bmp)
        {
            FfmpegHelper.ffmpegCmd($"-y -ss 1 -i \"{video}\" -frames:v 1 \"{bmp}\"", true);
            if (!File.Exists(bmp))
            {
                FfmpegHelper.ffmpegCmd($"-y -i \"{video}\" -frames:v 1 \"{bmp}\"", true);
            }
            return new[] { video, bmp };
        }

        /// <summary>
        /// 隔离宽高：原视频缩放到 width x height，居中放进模板画面（模板循环，长度随原视频）
        /// </summary>
        public void IsolationWH(string source, string outpath, int width, int height, string template)
        {
            Compose(source, outpath, $"scale={Even(width)}:{Even(height)}", template);
        }

        /// <summary>
        /// 隔离宽度：原视频按宽度 width 等比缩放，居中放进模板画面
        /// </summary>
        public void IsolationWidth(string source, string outpath, int width, int height, string template)
        {
            Compose(source, outpath, $"scale={Even(width)}:-2", template);
        }

        private static int Even(int n)
        {
            return Math.Max(2, n - n % 2);
        }

        private static void Compose(string source, string outpath, string scale, string template)
        {
            FfmpegHelper.ffmpegCmd($"-y -i \"{source}\" -stream_loop -1 -i \"{template}\" -filter_complex " +
                $"\"[0:v]{scale}[s];[1:v][s]overlay=(W-w)/2:(H-h)/2:shortest=1,format=yuv420p[v]\" -map \"[v]\" -map 0:a? -c:v libx264 -preset veryfast \"{outpath}\"", true);
        }
    }

    public static class DirectoryUtils
    {
        /// <summary>
        /// 删除目录下的所有文件和子目录（目录本身保留）
        /// </summary>
        public static void DeleteFiles(string dir)
        {
            if (!Directory.Exists(dir)) return;
            foreach (var f in Directory.GetFiles(dir)) File.Delete(f);
            foreach (var d in Directory.GetDirectories(dir)) Directory.Delete(d, true);
        }

        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var f in Directory.GetFiles(source)) File.Copy(f, Path.Combine(target, Path.GetFileName(f)), true);
            foreach (var d in Directory.GetDirectories(source)) CopyDirectory(d, Path.Combine(target, Path.GetFileName(d)));
        }
    }

    public static class MyUtils
    {
        /// <summary>
        /// 复制文件到目录（覆盖），返回新路径
        /// </summary>
        public static string CopyFileToDir(string file, string dir)
        {
            Directory.CreateDirectory(dir);
            var target = Path.Combine(dir, Path.GetFileName(file));
            File.Copy(file, target, true);
            return target;
        }
    }
}
