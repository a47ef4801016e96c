/*
 * 提示文字资源。
 */
namespace TikTokHelper.V2.Helper
{
    public static class ResourceHelper
    {
        /// <summary>
        /// 找不到 ffmpeg 时的帮助说明
        /// </summary>
        public static string GetFFmpegInfo()
        {
            return "未找到 ffmpeg/ffplay，请安装 ffmpeg 并把它所在的目录加入 PATH 环境变量。";
        }
    }
}
