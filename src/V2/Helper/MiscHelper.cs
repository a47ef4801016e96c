/*
 * 播放器辅助：用 ffplay（与 ffmpeg 同目录，PATH 中查找）播放视频。
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TikTokHelper.V2.Helper
{
    public static partial class MiscHelper
    {
        /// <summary>
        /// 最近一次启动的播放进程
        /// </summary>
        public static Process MediaPlay { get; private set; }

        /// <summary>
        /// ffplay 可执行文件，与 ffmpeg 同目录
        /// </summary>
        public static string FFplayPath => Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffplay");

        /// <summary>
        /// 启动 ffplay 播放视频，cmd 为附加参数；返回承载播放器的窗口句柄
        /// </summary>
        public static IntPtr PlayVide(string video, string cmd, IntPtr playParent)
        {
            MediaPlay = Process.Start(new ProcessStartInfo(FFplayPath, FFplayArgs(video, cmd))
            {
                UseShellExecute = false,
                CreateNoWindow = true
            });
            return playParent;
        }

        /// <summary>
        /// ffplay 参数：附加参数、窗口标题、输入文件（非 Windows 系统上 \ 换成 /）
        /// </summary>
        public static string FFplayArgs(string video, string cmd)
        {
            string path = Environment.OSVersion.Platform == PlatformID.Win32NT ? video : video.Replace('\\', '/');
            return "  " + cmd + " -window_title \"" + Path.GetFileName(path) + "\" \"" + path + "\"";
        }
    }
}
