/*
 * FFmpeg 调用：截取视频某一秒的画面。
 */
namespace TikTokHelper.Utils
{
    public static partial class FFmpegHelper
    {
        /// <summary>
        /// 截取第 seconds 秒的一帧保存为图片，成功返回 true
        /// </summary>
        public static bool SaveFrame(string video, string picture, int seconds)
        {
            return RunFFmpeg($"-y -ss {seconds} -i {Quote(video)} -frames:v 1 -q:v 2 {Quote(picture)}", picture.Replace('\\', System.IO.Path.DirectorySeparatorChar)) == "";
        }
    }
}
