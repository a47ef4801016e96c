/*
 * 平台页面地址，取自 config.ini [Platform] DouYinUrl。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Routes
{
    /// <summary>
    /// Route strings are built on every read, so each access reads config.ini again and reflects
    /// its current value.
    /// </summary>
    public static class RouteConfig
    {
        public static class DouYin
        {
            /// <summary>
            /// Trailing slashes are trimmed from the configured address before a suffix is
            /// appended, so a value ending in "/" does not produce a doubled slash before
            /// user_info.
            /// </summary>
            private static string BaseUrl => new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinUrl").TrimEnd('/');

            /// <summary>
            /// 登录信息采集页
            /// </summary>
            public static string CaptureRoute => BaseUrl + ".com/falcon/";

            /// <summary>
            /// 用户主页，后接抖音号ID
            /// </summary>
            public static string UserInfo_Home => BaseUrl + "/user_info/";
        }
    }
}
