/*
 * 浏览器用到的常量：程序数据目录（浏览器缓存在其下 Cache\<账号>），以及按名字读浏览器里的 Cookie。
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.IO;

namespace TikTokHelper.Utils
{
    public static partial class Consts
    {
        /// <summary>
        /// 程序数据目录
        /// </summary>
        public static string AppDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData");

        private class CookieFinder : ICookieVisitor
        {
            public readonly List<Cookie> Cookies = new List<Cookie>();
            public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie) { Cookies.Add(cookie); return true; }
            public void Dispose() { }
        }

        /// <summary>
        /// 浏览器里名为 name 的 Cookie 值，没有时为空字符串
        /// </summary>
        public static string GetCookie(string name)
        {
            var finder = new CookieFinder();
            Cef.GetGlobalCookieManager().VisitAllCookies(finder);
            return finder.Cookies.Find(c => c.Name == name)?.Value ?? "";
        }
    }
}
