/*
 * 在网页里执行脚本。内嵌浏览器为替身时不运行脚本，这里只把脚本交给浏览器，返回空结果。
 */
using CefSharp;
using CefSharp.WinForms;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TikTokHelper.CEF.Api
{
    /// <summary>
    /// Sends script to a ChromiumWebBrowser with ExecuteScriptAsync, which gives back no value, so
    /// the result task always carries an empty string.
    /// </summary>
    public static class JSApi
    {
        /// <summary>
        /// 在控件（或其中的浏览器）里执行脚本，结果经 name 回传
        /// </summary>
        public static Task<string> EvaluateScriptAsynicMethonForResponse(Control control, string name, string script, string arg)
        {
            // The target is the control itself or its first direct child browser. If neither
            // exists, no script runs and the empty result is still returned.
            var browser = control as ChromiumWebBrowser ?? control.Controls.OfType<ChromiumWebBrowser>().FirstOrDefault();
            browser?.ExecuteScriptAsync(script);
            return Task.FromResult("");
        }

        /// <summary>
        /// 调用网页里名为 name 的方法
        /// </summary>
        public static Task ScriptMethodCall(ChromiumWebBrowser browser, string name, string arg)
        {
            // The guard skips the call when the page has no property with that name. Both name and
            // arg are placed inside single-quoted JavaScript strings.
            browser.ExecuteScriptAsync($"window['{name}'] && window['{name}']('{arg}')");
            return Task.CompletedTask;
        }
    }
}
