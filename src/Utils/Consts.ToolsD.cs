/*
 * 工具页常量：视频文件模式。
 */
namespace TikTokHelper.Utils
{
    public static partial class Consts
    {
        /// <summary>
        /// 视频文件模式（| 分隔）
        /// </summary>
        public static string VRPatten = "*.mp4|*.mov|*.avi|*.mkv|*.flv";
    }
}
