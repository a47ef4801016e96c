/*
 * Gathers cookies from CefSharp's cookie visiting into a list and exposes them as a Task that
 * completes when the last cookie arrives or when the collector is disposed, whichever comes first.
 * GetCookieHeader then turns that list into a System.Net CookieContainer for HTTP requests.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using Cookie = CefSharp.Cookie;
namespace TikTokHelper.CEF
{
    class CookieCollector : ICookieVisitor, IDisposable
    {
        private readonly TaskCompletionSource<List<Cookie>> _source;  //任务Task类

        private readonly List<Cookie> _cookies; //Cookie集合

        /// <summary>
        /// ICookieVisitor的虚方法,遍历cooike
        /// </summary>
        /// <param name="cookie"></param>
        /// <param name="count"></param>
        /// <param name="total"></param>
        /// <param name="deleteCookie"></param>
        /// <returns></returns>
        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            _cookies.Add(cookie);
            // count is zero-based, so with total 3 the task completes on count 2.
            if (count == total - 1)
                _source.TrySetResult(_cookies);

            // Returning true continues the visit; deleteCookie is not set here.
            return true;
        }
        public Task<List<Cookie>> Task
        {
            get { return _source.Task; }
        }

        /// <summary>
        /// 将cook转为cookiecontainer
        /// </summary>
        /// <param name="cookies"></param>
        /// <returns></returns>
        public static CookieContainer GetCookieHeader(List<Cookie> cookies)
        {
            var cookieContainer = new CookieContainer();
            foreach (var cookie in cookies)
            {
                var cookieUnEscapedValue = cookie.Value;
                System.Net.Cookie NetCookie = new System.Net.Cookie(cookie.Name, cookieUnEscapedValue, cookie.Path, cookie.Domain);
                cookieContainer.Add(NetCookie); //Cookie转换
            }
            return cookieContainer;
        }
        public void Dispose()
        {
            // Completes the task with whatever was collected, possibly an empty list, when no
            // visit reached the last index; an already completed task is left unchanged.
            _source.TrySetResult(_cookies);
        }

        /// <summary>
        /// 遍历全部cookie
        /// </summary>
        public Task<List<Cookie>> VisitAllCookiesAsync(ICookieManager cookieManager)
        {
            if (!cookieManager.VisitAllCookies(this))
                _source.TrySetResult(_cookies);
            return Task;
        }

        /// <summary>
        /// 遍历网址的cookie
        /// </summary>
        public Task<List<Cookie>> GetCookiesCollectionAsync(ICookieManager cookieManager, string url)
        {
            if (!cookieManager.VisitUrlCookies(url, true, this))
                _source.TrySetResult(_cookies);
            return Task;
        }

        public CookieCollector()
        {
            _source = new TaskCompletionSource<List<Cookie>>();
            _cookies = new List<Cookie>();
        }
    }
}
