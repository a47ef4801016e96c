/*
 * 从 FFmpeg 控制台信息（ffmpeg -i 的输出）中读出媒体文件的流列表。
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TikTokHelper.FFmpeg.Services;

namespace TikTokHelper.FFmpeg
{
    public enum FFmpegStreamType
    {
        Video,
        Audio,
        Subtitle
    }

    public class FFmpegStreamInfo
    {
        public int Index { get; set; }
        public FFmpegStreamType StreamType { get; set; }
    }

    public class FFmpegMediaInfo
    {
        public List<FFmpegStreamInfo> Streams { get; } = new List<FFmpegStreamInfo>();
    }

    /// <summary>
    /// 某个文件中的一个流
    /// </summary>
    public class FFmpegStream
    {
        public FFmpegStream(string path, FFmpegStreamInfo streamInfo)
        {
            Path = path;
            StreamIndex = streamInfo.Index;
            StreamType = streamInfo.StreamType;
        }

        public string Path { get; }
        public int StreamIndex { get; }
        public FFmpegStreamType StreamType { get; }
    }

    public class FFmpegParser : IFFmpegParser
    {
        /// <summary>
        /// 解析 "Stream #0:1[0x2](und): Audio: aac ..." 形式的行，数据流等其他类型忽略
        /// </summary>
        public static FFmpegMediaInfo GetMediaInfo(string output)
        {
            var info = new FFmpegMediaInfo();
            foreach (Match m in Regex.Matches(output ?? "", @"Stream #\d+:(\d+)[^:\r\n]*: (\w+):"))
            {
                if (Enum.TryParse(m.Groups[2].Value, out FFmpegStreamType type))
                    info.Streams.Add(new FFmpegStreamInfo { Index = int.Parse(m.Groups[1].Value), StreamType = type });
            }
            return info;
        }
    }
}
