/*
 * Returns the HTML source of the browser's main frame asynchronously through CefSharp's
 * GetSourceAsync.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Threading.Tasks;


namespace TikTokHelper.CEF
{
    public class CEFHelper
    {
        /// <summary>
        /// 返回网页源代码
        /// </summary>
        /// <param name="browser"></param>
        /// <returns></returns>
        public static async Task<string> GetHTMLFromWebBrowser(IWebBrowser browser)
        {
            return await browser.GetSourceAsync();
        }
    }
}
