/*
 * 程序设置：从程序目录下的 config.ini 读取服务器地址等配置。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    public static class Config
    {
        /// <summary>
        /// 后台服务地址，读取 config.ini [Server] AppServerUrl
        /// </summary>
        public static string AppServerUrl => new IniFileHelper("config.ini").IniReadValue("Server", "AppServerUrl").TrimEnd('/');
    }
}
