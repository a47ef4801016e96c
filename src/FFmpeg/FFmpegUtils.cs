/*
 * 录屏：按 FFmpegInfo 的区域和帧率用 ffmpeg 录制屏幕，Stop 结束正在进行的录制。
 */
using System;
using System.Diagnostics;

namespace TikTokHelper.FFmpeg
{
    /// <summary>
    /// 录制区域：大小（如 700x700）、左上角位置与帧率
    /// </summary>
    public class FFmpegInfo
    {
        public FFmpegInfo(string size, int x, int y, int fps)
        {
            Size = size;
            X = x;
            Y = y;
            Fps = fps;
        }

        public string Size { get; }
        public int X { get; }
        public int Y { get; }
        public int Fps { get; }
    }

    public static class FFmpegUtils
    {
        /// <summary>
        /// 正在进行的录制
        /// </summary>
        public static Process Current { get; private set; }

        /// <summary>
        /// 开始把屏幕区域录制到 output（Windows 用 gdigrab，其他系统用 x11grab）
        /// </summary>
        public static Process Start(FFmpegInfo info, string output)
        {
            Stop();
            var input = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? $"-f gdigrab -framerate {info.Fps} -offset_x {info.X} -offset_y {info.Y} -video_size {info.Size} -i desktop"
                : $"-f x11grab -framerate {info.Fps} -video_size {info.Size} -i {Environment.GetEnvironmentVariable("DISPLAY")}+{info.X},{info.Y}";
            Current = Process.Start(new ProcessStartInfo(Config.FFmpegPath, "-y " + input + " \"" + output + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
            });
            return Current;
        }

        /// <summary>
        /// 结束录制：让 ffmpeg 写完文件后退出，不退出时强制结束
        /// </summary>
        public static void Stop()
        {
            var p = Current;
            Current = null;
            if (p == null || p.HasExited)
            {
                return;
            }
            p.StandardInput.Write("q");
            p.StandardInput.Flush();
            if (!p.WaitForExit(5000))
            {
                p.Kill();
            }
        }
    }
}
