/*
 * 页面小工具：提示消息、向内嵌浏览器注入脚本。
 */
using CefSharp;
using CefSharp.WinForms;
using System.Windows.Forms;

namespace TikTokHelper.V2
{
    public static class CommonHelper
    {
        /// <summary>
        /// Shows an unowned box titled 提示. InjectingJS runs the script in the main frame without
        /// waiting for a result.
        /// </summary>
        public static void MessageTip(string msg) => MessageBox.Show(msg, "提示");

        /// <summary>
        /// 在页面主框架执行脚本
        /// </summary>
        public static void InjectingJS(ChromiumWebBrowser browser, string script) => browser.ExecuteScriptAsync(script);
    }
}
