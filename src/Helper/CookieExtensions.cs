/*
 * 浏览器 Cookie 的转换：转为 CookieContainer、取出全部 Cookie、拼成请求头、把账号的 Cookie 交给浏览器；以及距某时刻还有多久。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CefCookie = CefSharp.Cookie;

namespace TikTokHelper.Helper
{
    public static class CookieExtensions
    {
        public static CookieContainer ToCookieContainer(this List<CefCookie> cookies)
        {
            var container = new CookieContainer();
            foreach (var c in cookies)
            {
                // An empty path becomes "/" and a leading dot is trimmed from the domain. For
                // example, domain ".example.com" with path "" is added as example.com with path
                // "/".
                container.Add(new System.Net.Cookie(c.Name, c.Value, string.IsNullOrEmpty(c.Path) ? "/" : c.Path, (c.Domain ?? "").TrimStart('.')));
            }
            return container;
        }

        /// <summary>
        /// 容器里的全部 Cookie
        /// </summary>
        public static CookieCollection GetAllCookies(this CookieContainer container)
        {
            var all = new CookieCollection();
            // CookieContainer has no public way to list every cookie, so this reads its private
            // m_domainTable field by reflection. If that field is not found, the result is empty.
            var table = (System.Collections.Hashtable)typeof(CookieContainer).GetField("m_domainTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(container);
            if (table == null) return all;
            // Keys are copied with ToList before looping. Each domain key, with its leading dot
            // trimmed, becomes an http URL, and GetCookies returns the cookies that match that
            // URL.
            foreach (var domain in table.Keys.Cast<string>().ToList())
            {
                all.Add(container.GetCookies(new Uri("http://" + domain.TrimStart('.'))));
            }
            return all;
        }

        /// <summary>
        /// 拼成 name=value; 形式的请求头，没有 Cookie 时为 null
        /// </summary>
        public static string ToCefCookieList(this List<CefCookie> cookies)
        {
            // For example, cookies a=1 and b=2 give "a=1; b=2". A null or empty list gives null,
            // not an empty string.
            return cookies == null || cookies.Count == 0 ? null : string.Join("; ", cookies.Select(c => c.Name + "=" + c.Value));
        }

        /// <summary>
        /// 把 name=value; 形式的 Cookie 交给浏览器（全局 Cookie 管理器），记在网址的域名下
        /// </summary>
        public static void SetBrowserCookies(this string cookies, string url)
        {
            var manager = CefSharp.Cef.GetGlobalCookieManager();
            // Each ;-separated piece is trimmed and split on its first = only, so a value may
            // itself contain '='. Pieces with no '=' or an empty name are skipped. For example,
            // "a=1; b=x=y; c" sets a=1 and b=x=y.
            foreach (var pair in (cookies ?? "").Split(';').Select(p => p.Trim().Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0] != ""))
            {
                // Every cookie gets the URL's host as its domain and "/" as its path. new Uri(url)
                // runs per cookie and throws on an invalid url.
                manager.SetCookie(url, new CefCookie { Name = pair[0], Value = pair[1], Domain = new Uri(url).Host, Path = "/" });
            }
        }

        /// <summary>
        /// 从现在到该时刻的时长（已过时为 0）
        /// </summary>
        public static TimeSpan CronDateCompare(this DateTime date)
        {
            var span = date - DateTime.Now;
            // Past times are clamped. A time 5 minutes ago gives TimeSpan.Zero, and one 5 minutes
            // ahead gives about 5 minutes.
            return span > TimeSpan.Zero ? span : TimeSpan.Zero;
        }
    }
}
