/*
 * FFmpeg 调用：运行命令、读取视频时长。
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace TikTokHelper.Utils
{
    public static partial class FFmpegHelper
    {
        /// <summary>
        /// 运行 ffmpeg，参数不含程序名；返回 ffmpeg 的输出（stderr）
        /// </summary>
        public static string Run(string args)
        {
            return StartProcess(Config.FFmpegPath, args);
        }

        /// <summary>
        /// 视频时长（秒），读取失败为 0
        /// </summary>
        public static double GetVideoDuration(string video)
        {
            string text = StartProcess(Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffprobe"),
                $"-v error -show_entries format=duration -of default=nw=1:nk=1 \"{video}\"", true);
            double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        private static string StartProcess(string exe, string args, bool stdout = false)
        {
            var psi = new ProcessStartInfo(exe, args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                StandardErrorEncoding = Encoding.UTF8,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Close();
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return stdout ? output : err.Result;
            }
        }
    }
}
