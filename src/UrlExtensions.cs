/*
 * 网址扩展方法：把对象的属性作为查询参数追加到网址。
 */
using System;
using System.Linq;

namespace TikTokHelper
{
    public static class UrlExtensions
    {
        public static string SetQueryString(this string url, object args)
        {
            var query = string.Join("&", args.GetType().GetProperties().Select(p => $"{p.Name}={Uri.EscapeDataString(Convert.ToString(p.GetValue(args)) ?? "")}"));
            return url + (url.Contains("?") ? "&" : "?") + query;
        }
    }
}
