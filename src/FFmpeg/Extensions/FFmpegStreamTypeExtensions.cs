/*
 * 流类型在 FFmpeg 命令行中的字母（-map 0:v、-c:a 等）。
 */
namespace TikTokHelper.FFmpeg.Extensions
{
    public static class FFmpegStreamTypeExtensions
    {
        public static string GetChar(this FFmpegStreamType streamType)
        {
            switch (streamType)
            {
                case FFmpegStreamType.Audio: return "A";
                case FFmpegStreamType.Subtitle: return "S";
                default: return "V";
            }
        }
    }
}
