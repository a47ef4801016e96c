/*
 * 试听音频：一次只放一首，用 PATH 中的 ffplay（不开窗口）播放，停止时结束播放进程。
 */
using System.Diagnostics;

namespace TikTokHelper.Module
{
    public static class BassUtils
    {
        /// <summary>
        /// The one ffplay process from the last Play; null before any Play and after Stop.
        /// </summary>
        private static Process player;

        public static bool IsPlaying()
        {
            return player != null && !player.HasExited;
        }

        public static void Play(string file)
        {
            Stop();
            // Quotes keep a path with spaces as one argument; -autoexit ends ffplay at the clip's
            // end, so IsPlaying turns false without Stop.
            player = Process.Start(new ProcessStartInfo("ffplay", $"-nodisp -autoexit -loglevel quiet \"{file}\"") { UseShellExecute = false, CreateNoWindow = true });
        }

        public static void Stop()
        {
            if (IsPlaying()) player.Kill();
            player = null;
        }
    }
}
