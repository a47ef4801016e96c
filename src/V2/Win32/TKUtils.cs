/*
 * 视频时长信息；WinHelper 同 TikTokHelper.Win32.WinHelper（绿幕合成的处理）。
 */
using System;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Win32
{
    /// <summary>
    /// Adds no members; the base type's static methods become reachable through this name in the V2
    /// namespace.
    /// </summary>
    public class WinHelper : TikTokHelper.Win32.WinHelper
    {
    }

    public static class TKUtils
    {
        public class VideoDurationInfo
        {
            /// <summary>
            /// 时长（秒）
            /// </summary>
            public double duration { get; set; }

            /// <summary>
            /// 时长（整秒）
            /// </summary>
            public int totalSeconds { get; set; }
        }

        /// <summary>
        /// 视频时长，读取失败为 0
        /// </summary>
        public static VideoDurationInfo GetVideoDurationInfo(string video)
        {
            // Null or empty input returns 0 without calling FFmpegHelper.
            double seconds = string.IsNullOrEmpty(video) ? 0 : FFmpegHelper.GetVideoDuration(video);
            // totalSeconds rounds up: 12.3 becomes 13, 12.0 stays 12, and 0 stays 0.
            return new VideoDurationInfo { duration = seconds, totalSeconds = (int)Math.Ceiling(seconds) };
        }
    }
}
