/*
 * 程序日志：错误信息追加到程序目录下 Logs\app_yyyyMMdd.log。
 */
using System;
using System.IO;

namespace TikTokHelper
{
    /// <summary>
    /// Append writes one timestamped line to Logs\&lt;prefix&gt;_yyyyMMdd.log under the application
    /// base directory, creating the folder when needed. ErrorWithNoWrite uses the prefix "app". An
    /// IOException is swallowed so that logging never interrupts the caller.
    /// </summary>
    public static class AppLogHelper
    {
        /// <summary>
        /// One lock covers every log file, so appends from different threads of this process never
        /// interleave.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 记录错误（只写日志，不弹窗）
        /// </summary>
        public static void ErrorWithNoWrite(string message)
        {
            Append("app", "ERROR " + message);
        }

        internal static void Append(string prefix, string line)
        {
            try
            {
                var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                Directory.CreateDirectory(dir);
                lock (locker)
                {
                    // The file name uses the day and the line uses the full time, giving one file
                    // per prefix per day.
                    File.AppendAllText(Path.Combine(dir, $"{prefix}_{DateTime.Now:yyyyMMdd}.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {line}{Environment.NewLine}");
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
