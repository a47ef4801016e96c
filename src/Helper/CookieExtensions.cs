/*
 * 浏览器 Cookie 的转换：转为 CookieContainer、取出全部 Cookie、拼成请求头；以及距某时刻还有多久。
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
            var table = (System.Collections.Hashtable)typeof(CookieContainer).GetField("m_domainTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(container);
            if (table == null) return all;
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
            return cookies == null || cookies.Count == 0 ? null : string.Join("; ", cookies.Select(c => c.Name + "=" + c.Value));
        }

        /// <summary>
        /// 从现在到该时刻的时长（已过时为 0）
        /// </summary>
        public static TimeSpan CronDateCompare(this DateTime date)
        {
            var span = date - DateTime.Now;
            return span > TimeSpan.Zero ? span : TimeSpan.Zero;
        }
    }
}
