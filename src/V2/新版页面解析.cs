/*
 * 页面内容解析：去掉 HTML 标签，还原常见实体。
 */
using System.Net;
using System.Text.RegularExpressions;

namespace TikTokHelper.V2
{
    public static class 新版页面解析
    {
        /// <summary>
        /// 内容去标签
        /// </summary>
        public static string 内容去标签(string html)
        {
            // Tags are stripped before decoding, so "&lt;b&gt;" survives as the text "<b>". For
            // example, "<p>a &amp; b</p>" becomes "a & b"; null becomes "".
            return WebUtility.HtmlDecode(Regex.Replace(html ?? "", "<[^>]+>", "")).Trim();
        }
    }
}
