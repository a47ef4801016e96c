/*
 * 用浏览器打开网址：设了环境变量 BROWSER（浏览器程序）时用它，否则交给系统默认浏览器。
 */
using System;
using System.Diagnostics;

namespace TikTokHelper.Api.Helpers
{
    /// <summary>
    /// Opens a URL with the program named in BROWSER, quoting the URL as a single argument, or
    /// otherwise through the shell so the system picks the handler.
    /// </summary>
    public static class BrowserHelper
    {
        public static void OpenBrowser(string url)
        {
            var browser = Environment.GetEnvironmentVariable("BROWSER");
            if (!string.IsNullOrEmpty(browser))
            {
                // The quotes keep a URL with spaces as one argument, and UseShellExecute false
                // starts the program directly.
                Process.Start(new ProcessStartInfo(browser, "\"" + url + "\"") { UseShellExecute = false });
                return;
            }
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
