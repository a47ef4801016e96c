/*
 * 检查外部程序（如 ffmpeg）能否运行。
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace TikTokHelper.V2.Helper
{
    public class ProgramUpdater
    {
        private readonly string program;
        private readonly string args;

        /// <summary>
        /// Any program name beginning with 'ffmpeg', in any letter case (such as 'FFmpeg.exe'), is
        /// swapped for Config.FFmpegPath; other names are used as given.
        /// </summary>
        public ProgramUpdater(string program, string args, string workDir)
        {
            // ffmpeg.exe 在 PATH 中查找
            this.program = program.StartsWith("ffmpeg", StringComparison.OrdinalIgnoreCase) ? Config.FFmpegPath : program;
            this.args = args;
        }

        /// <summary>
        /// 运行程序，正常退出返回 true
        /// </summary>
        public Task<bool> CheckForUpdates()
        {
            // Runs on the thread pool so that a UI caller can await the check without blocking.
            return Task.Run(() =>
            {
                try
                {
                    using (var p = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true }))
                    {
                        // Reading stdout to the end before WaitForExit keeps a full pipe from
                        // stalling the child. The output itself is discarded.
                        p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        return p.ExitCode == 0;
                    }
                }
                catch (Exception)
                {
                    // A program that cannot be started, for example one that is not found, makes
                    // Process.Start throw, and the check then gives false.
                    return false;
                }
            });
        }
    }
}
