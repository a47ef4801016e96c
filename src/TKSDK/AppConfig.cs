/*
 * 团购平台的页面地址，读取 config.ini [Server] PlatformIndex（团购门户）与 GroupPurchase（团购商家后台）。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.TKSDK
{
    public class AppConfig
    {
        public static AppConfig Instance { get; } = new AppConfig();

        /// <summary>
        /// 团购门户首页
        /// </summary>
        public string PlatformIndex => new IniFileHelper("config.ini").IniReadValue("Server", "PlatformIndex");

        /// <summary>
        /// 团购商家后台（平台绑定页在其 #/platformBind 路由）
        /// </summary>
        public string GroupPurchase => new IniFileHelper("config.ini").IniReadValue("Server", "GroupPurchase");
    }
}
