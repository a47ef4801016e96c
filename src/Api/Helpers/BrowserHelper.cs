/*
 * 用系统默认浏览器打开网址。
 */
using System.Diagnostics;

namespace TikTokHelper.Api.Helpers
{
    public static class BrowserHelper
    {
        public static void OpenBrowser(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
