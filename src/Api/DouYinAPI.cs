/*
 * 抖音接口公用工具：随机数与分文件日志（Logs\<日志名>_yyyyMMdd.log，经 AppLogHelper）。
 */
using System;

namespace TikTokHelper.Api
{
    public static partial class DouYinAPI
    {
        /// <summary>
        /// CommonUtils hands out random integers from one shared Random, locking it so concurrent
        /// callers never use it at the same moment. LogUtil formats messages as "INFO" lines and
        /// writes them through AppLogHelper.Append, where the log name picks the file.
        /// </summary>
        public static class CommonUtils
        {
            private static readonly Random random = new Random();

            /// <summary>
            /// 生成 [min, max) 内的随机整数
            /// </summary>
            public static int GenRadomInt(int min, int max)
            {
                lock (random)
                {
                    // max is exclusive: GenRadomInt(1, 4) yields 1, 2 or 3. When min equals max
                    // the result is min, and min greater than max throws.
                    return random.Next(min, max);
                }
            }
        }

        public static class LogUtil
        {
            /// <summary>
            /// 日志信息：标题与日志名
            /// </summary>
            public class LogMessage
            {
                public LogMessage(string title, string logName)
                {
                    Title = title;
                    LogName = logName;
                }
                public string Title { get; }
                public string LogName { get; }
            }

            /// <summary>
            /// 写入指定日志
            /// </summary>
            public static void LogInfo(string message, LogMessage log)
            {
                // The title is joined to the message with no separator, so any spacing must be
                // part of the title.
                AppLogHelper.Append(log.LogName, "INFO " + log.Title + message);
            }

            /// <summary>
            /// 写入指定名称的日志（默认“发布日志”）
            /// </summary>
            public static void LogInfo(string message, string logName = "发布日志")
            {
                // With the default name, lines go to Logs\发布日志_yyyyMMdd.log.
                AppLogHelper.Append(logName, "INFO " + message);
            }
        }
    }
}
