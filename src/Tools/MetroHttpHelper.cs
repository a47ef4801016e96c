/*
 * V1 窗口的 GET 请求（命名空间沿用调用处的 MetroFramework）：抖音登录域名 sso.douyin.com 的请求
 * 发往 config.ini [Platform] DouYinSsoUrl（设了时）。
 */
using System.Net;
using System.Text;
using TikTokHelper.Tools;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Tools
{
    public static partial class HttpHelper
    {
        /// <summary>
        /// 请求接受的内容类型
        /// </summary>
        public enum ContentType
        {
            ALL,
        }
    }
}

namespace MetroFramework
{
    public static class MetroHttpHelper
    {
        private const string DouYinSso = "https://sso.douyin.com";

        /// <summary>
        /// GET 请求，返回正文；cookie、referer 为空时不发
        /// </summary>
        public static string HttpGet(string url, string cookie, HttpHelper.ContentType contentType, string referer)
        {
            var sso = new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinSsoUrl").TrimEnd('/');
            if (url.StartsWith(DouYinSso) && sso.Length > 0)
            {
                url = sso + url.Substring(DouYinSso.Length);
            }
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.Accept] = "*/*";
                if (!string.IsNullOrEmpty(cookie)) client.Headers[HttpRequestHeader.Cookie] = cookie;
                if (!string.IsNullOrEmpty(referer)) client.Headers[HttpRequestHeader.Referer] = referer;
                return client.DownloadString(url);
            }
        }
    }
}
