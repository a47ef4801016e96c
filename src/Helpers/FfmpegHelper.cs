/*
 * 直接运行 ffmpeg / ffprobe（Config.FFmpegPath 所在目录）。
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace TikTokHelper.Helpers
{
    public static class FfmpegHelper
    {
        /// <summary>
        /// 运行一条 ffmpeg 命令；isWait 为 true 时等命令结束再返回，结束后以退出码回调 onDone
        /// </summary>
        public static void ffmpegCmd(string args, bool isWait, Action<int> onDone = null)
        {
            // The same body serves both modes. When not waiting, it runs as a thread-pool task, so
            // onDone is called on that thread and errors from Process.Start are not seen by the
            // caller.
            Action run = () =>
            {
                var info = new ProcessStartInfo(Config.FFmpegPath, args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
                using (var p = Process.Start(info))
                {
                    // stderr is redirected and read to the end before WaitForExit, which keeps the
                    // process from stalling on a full pipe. The text itself is discarded.
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    // onDone receives the process exit code, which is 0 when ffmpeg succeeds.
                    onDone?.Invoke(p.ExitCode);
                }
            };
            if (isWait) run(); else Task.Run(run);
        }

        /// <summary>
        /// 视频时长（秒），读不到时为 0
        /// </summary>
        public static double getSecond(string path)
        {
            // ffprobe is looked up in the same folder as the ffmpeg executable. The csv=p=0 output
            // is only the duration number, for example "12.480000".
            var info = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffprobe"),
                $"-v error -show_entries format=duration -of csv=p=0 \"{path}\"") { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                var text = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                // Parsing uses the invariant culture, so '.' is the decimal point on any locale.
                // Empty or non-numeric output such as "N/A" gives 0.
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 0;
            }
        }
    }
}
