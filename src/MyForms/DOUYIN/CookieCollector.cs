namespace TikTokHelper.MyForms.DOUYIN
{
    using CefSharp;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    internal class CookieCollector : ICookieVisitor, IDisposable
    {
        private readonly TaskCompletionSource<List<Cookie>> _source = new TaskCompletionSource<List<Cookie>>();

        private readonly List<Cookie> _cookies = new List<Cookie>();

        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            deleteCookie = false;

            _cookies.Add(cookie);

            //Once we have all the cookies, return the list of cookies in the Task
            if (count == (total - 1))
            {
                _source.TrySetResult(_cookies);
            }

            return true;
        }

        public Task<List<Cookie>> Task
        {
            get { return _source.Task; }
        }

        /// <summary>
        /// Call in a ContinueWith on the Task Returned by the CookieVistor Task above
        /// </summary>
        /// <param name="cookies">Cookies in the Collection</param>
        /// <returns>string of "Key=Value;" Value Pairs for Each Cookie in the Supplied Collection</returns>
        public static string GetCookieHeader(List<Cookie> cookies)
        {
            //Don't want to use String.Concat pre .Net 4.0 as this will still create a string each time
            //GetCookieHeader is called
            var headerValue = new System.Text.StringBuilder();
            foreach (var cookie in cookies)
            {
                headerValue.AppendFormat("{0}={1};", cookie.Name, cookie.Value);
            }

            return headerValue.ToString();
        }

        public void Dispose()
        {
        }
    }
}
