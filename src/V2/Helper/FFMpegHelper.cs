/*
 * 运行 ffmpeg（Config.FFmpegPath）：执行一条命令，或截取一帧 PNG 写入流。
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace TikTokHelper.V2.Helper
{
    public static class FFMpegHelper
    {
        public static class FFMpeg
        {
            /// <summary>
            /// 运行一条 ffmpeg 命令（参数不含程序名），返回退出码；非 Windows 系统上 \ 换成 /
            /// </summary>
            public static int Run(string args)
            {
                using (Process p = Start(args, false))
                {
                    // Reading stderr to the end before WaitForExit keeps ffmpeg from stalling on a
                    // full stderr pipe. The text itself is discarded.
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode;
                }
            }

            /// <summary>
            /// 截取 file 在 time 处的一帧，以 PNG 写入 output（写完回到开头）
            /// </summary>
            public static void GetImage(string file, TimeSpan time, Stream output)
            {
                // InvariantCulture keeps a dot as the decimal mark, so 1.5 s gives -ss 1.5 and
                // never 1,5. image2pipe with png and the '-' target writes one frame to stdout.
                string args = "-y -v error -ss " + time.TotalSeconds.ToString(CultureInfo.InvariantCulture) + " -i \"" + file + "\" -frames:v 1 -f image2pipe -vcodec png -";
                using (Process p = Start(args, true))
                {
                    // stderr is drained in the background so that copying stdout below cannot
                    // stall on a full stderr buffer.
                    p.StandardError.ReadToEndAsync();
                    p.StandardOutput.BaseStream.CopyTo(output);
                    p.WaitForExit();
                }
                // output must be seekable. Rewinding lets callers read the PNG from the start, and
                // the stream stays empty if ffmpeg wrote nothing.
                output.Position = 0;
            }

            private static Process Start(string args, bool stdout)
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // This replaces every backslash in the whole argument string, including any
                    // inside quoted file names.
                    args = args.Replace('\\', '/');
                }
                // If ffmpeg cannot be started, Process.Start throws; Run and GetImage let the
                // exception reach their callers.
                return Process.Start(new ProcessStartInfo(Config.FFmpegPath, args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = stdout
                });
            }
        }
    }
}
