/*
 * 媒体信息：用 ffprobe 读取时长、画面尺寸、是否有声音。
 */
using System;
using System.Globalization;
using System.IO;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Framework
{
    /// <summary>
    /// Reads a media file's duration in seconds via FFmpegHelper. An empty or missing path returns
    /// 0, and the value is scaled by 1000 when milliseconds are requested, so 2.5 s becomes 2500.
    /// </summary>
    public static class MediaUtils
    {
        /// <summary>
        /// 媒体时长（秒），文件不存在或读取失败为 0；isMillisecond 为 true 时返回毫秒
        /// </summary>
        public static double GetMediaDuration(string path, bool isMillisecond)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return 0;
            double seconds = FFmpegHelper.GetVideoDuration(path);
            return isMillisecond ? seconds * 1000 : seconds;
        }
    }
}
