/*
 * 读 ini 设置（相对路径按程序目录），没有时为空字符串。Files 为各设置文件的位置。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2
{
    public static class IniWrapper
    {
        public static string Read(string file, string section, string key)
        {
            return new IniFileHelper(file).IniReadValue(section, key) ?? "";
        }
    }

    public static class Files
    {
        /// <summary>
        /// 代理设置：[proxy] proxy_info
        /// </summary>
        public const string PROXY_CONFIG = "config.ini";

        /// <summary>
        /// 软件设置：[FFmpeg] autotitle（0 为未选自动标题文件）
        /// </summary>
        public const string SOFT_CONFIG = "config.ini";
    }
}
