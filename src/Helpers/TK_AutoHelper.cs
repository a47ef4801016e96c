/*
 * 自动化任务的公共设置：FFmpeg 转码线程数取本机处理器个数。
 */
using System;

namespace TikTokHelper.Helpers
{
    /// <summary>
    /// StripMs drops the fraction of a second: 1:02:03.750 becomes 01:02:03. Days are kept, so 1
    /// day 2 hours gives 1.02:00:00.
    /// </summary>
    public static class TK_AutoHelper
    {
        public static class Config
        {
            /// <summary>
            /// Read on each access, so it reports the current processor count.
            /// </summary>
            public static int ThreadCount => Environment.ProcessorCount;
        }

        /// <summary>去掉毫秒，得到 FFmpeg 可用的 hh:mm:ss</summary>
        public static string StripMs(this TimeSpan ts) => new TimeSpan(ts.Days, ts.Hours, ts.Minutes, ts.Seconds).ToString();
    }
}
