/*
 * 运行期共享数据：直播页地址（config.ini [Platform] DouYinLiveUrl）。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Models
{
    public class Cache
    {
        /// <summary>
        /// A single instance whose LiveUrl is read once, when the instance is created, from the
        /// literal "config.ini" rather than GData.SysConfigPath. Later edits to the file are not
        /// seen unless LiveUrl is set.
        /// </summary>
        public static Cache Instance { get; } = new Cache();

        /// <summary>
        /// 主播推荐页打开的直播地址
        /// </summary>
        public string LiveUrl { get; set; } = new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinLiveUrl");
    }
}
