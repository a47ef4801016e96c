/*
 * 各平台账号授权后保存的 Cookie（《账号信息》中扫描授权时写入），未授权为空。
 */
namespace TikTokHelper
{
    /// <summary>
    /// Shared static cookie strings, one per site. Each starts empty and any code can read or
    /// replace it, and nothing here checks the values.
    /// </summary>
    public static class ChromeCookies
    {
        public static string CookiesLgcCsdn { get; set; } = "";
        public static string CookiesLgcBaiduFile { get; set; } = "";
        public static string CookiesLgcGitHub { get; set; } = "";
        public static string CookiesLgcTikTok { get; set; } = "";
        public static string CookiesLgcHuoshan { get; set; } = "";
        public static string CookiesLgcDouyin { get; set; } = "";
    }
}
