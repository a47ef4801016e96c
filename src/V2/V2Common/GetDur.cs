/*
 * 读取音视频文件的时长（秒），用 PATH 中的 ffprobe。
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace TikTokHelper.V2.V2Common
{
    public static class GetDur
    {
        /// <summary>
        /// 文件时长（秒），读取失败返回 0
        /// </summary>
        public static double GetDurSpacePublic(string path)
        {
            // ffprobe is started from the directory holding Config.FFmpegPath; if that path has no
            // directory part, the bare name "ffprobe" is started.
            var ffprobe = Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffprobe");
            // The path is quoted to allow spaces. The noprint_wrappers/nokey options make ffprobe
            // print only the number, for example "12.345".
            var info = new ProcessStartInfo(ffprobe, "-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 \"" + path + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
            };
            using (var p = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit so a full pipe cannot
                // block the child process.
                var text = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                // Invariant culture matches ffprobe's dot decimal separator: "12.345" becomes
                // 12.345. Empty output or "N/A" becomes 0.
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) ? seconds : 0;
            }
        }
    }
}
