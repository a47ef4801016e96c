/*
 * 浏览器发布时改写请求用到的账户字段。小程序链接与视频文件取自 UploadConfig。
 */
namespace TikTokHelper.Enitys
{
    public partial class DouYinAccountExtend
    {
        /// <summary>
        /// 小程序链接（UploadConfig.SmallAppUrl）
        /// </summary>
        public string SmallAppUrl
        {
            get { return UploadConfig?.SmallAppUrl; }
            // The setter creates UploadConfig when it is missing so the value is kept. The getter
            // returns null while UploadConfig is null.
            set { (UploadConfig ?? (UploadConfig = new UploadConfig())).SmallAppUrl = value; }
        }

        /// <summary>
        /// 要发布的视频文件（UploadConfig.FialePath）
        /// </summary>
        public string VideoFullPath
        {
            get { return UploadConfig?.FialePath; }
            // Works like SmallAppUrl, and both properties write to the same UploadConfig once it
            // exists.
            set { (UploadConfig ?? (UploadConfig = new UploadConfig())).FialePath = value; }
        }

        /// <summary>
        /// 封面图片路径
        /// </summary>
        public string CovorShutPath { get; set; }

        /// <summary>
        /// 位置（POI 编号）
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// 话题，空格分隔
        /// </summary>
        public string HashTag { get; set; }
    }
}
