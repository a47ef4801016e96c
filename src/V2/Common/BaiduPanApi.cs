/*
 * 下载进度的共享计数：文件总大小与已下载大小（MB）。
 */
namespace TikTokHelper.V2.Common
{
    public static class BaiduPanApi
    {
        /// <summary>
        /// 文件总大小（MB）
        /// </summary>
        public static double AllSize { get; set; }
        /// <summary>
        /// 已下载大小（MB）
        /// </summary>
        public static double CurrentSize { get; set; }
    }
}
