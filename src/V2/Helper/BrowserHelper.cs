/*
 * 用浏览器打开网址（同 Api.Helpers.BrowserHelper）。
 */
namespace TikTokHelper.V2.Helper
{
    public static class BrowserHelper
    {
        /// <summary>
        /// Passes the address on unchanged; this method does no checking of its own.
        /// </summary>
        public static void OpenBrowser(string url)
        {
            Api.Helpers.BrowserHelper.OpenBrowser(url);
        }
    }
}
