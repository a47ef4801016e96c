/*
 * 矩阵管理页的地址与页面脚本：config.ini [MMS] DestURL/DataServer（DestURL 为空时没有 MMS 信息），
 * [Platform] ArticleMatrixUrl；在界面线程执行、用系统浏览器打开网址。
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2
{
    public class MMSInfo
    {
        /// <summary>
        /// 站点地址（以 / 结尾）
        /// </summary>
        public string DestURL { get; set; }
        /// <summary>
        /// Read from [MMS] DataServer. It may be empty even when DestURL is set.
        /// </summary>
        public string DataServer { get; set; }
    }

    public static class LocalConfig
    {
        public static MMSInfo MMSInfo
        {
            get
            {
                var ini = new IniFileHelper("config.ini");
                var url = ini.IniReadValue("MMS", "DestURL");
                // config.ini is read again on each access. A blank or whitespace DestURL gives
                // null, so callers must check for null before reading either property.
                return string.IsNullOrWhiteSpace(url) ? null : new MMSInfo { DestURL = url, DataServer = ini.IniReadValue("MMS", "DataServer") };
            }
        }
    }

    /// <summary>
    /// ArticleMatrix1 reads [Platform] ArticleMatrixUrl again on every access, so an edit to
    /// config.ini takes effect without a restart.
    /// </summary>
    public static class GzhAtricleHelper
    {
        /// <summary>
        /// 矩阵管理页
        /// </summary>
        public static string ArticleMatrix1 => new IniFileHelper("config.ini").IniReadValue("Platform", "ArticleMatrixUrl");
    }

    public static class ControlInvokeExtensions
    {
        /// <summary>
        /// 在控件的界面线程执行
        /// </summary>
        public static void InvokeAction(this Control control, Action action)
        {
            // From another thread, Invoke blocks until the action has run on the UI thread.
            // Exceptions from the action reach the caller in both branches.
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }
    }

    /// <summary>
    /// UseShellExecute = true hands the target to the shell, which opens it with its default
    /// handler; for a web address that is the browser.
    /// </summary>
    public static class ProcessHelper
    {
        /// <summary>
        /// 用系统默认程序打开（网址即系统浏览器）
        /// </summary>
        public static void Exec(string target) => Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
    }
}

namespace TikTokHelper.Runs
{
    /// <summary>
    /// querySelectorAll only finds elements present when the script runs, so logout links added
    /// later get no handler. Clicking one clears all localStorage for the page's origin.
    /// </summary>
    public static class ini
    {
        /// <summary>
        /// 页面里的“退出登录”清掉本地登录信息后回到空白页
        /// </summary>
        public const string JS_LoginOut = "document.querySelectorAll('.logout,[data-action=logout]').forEach(function(e){e.onclick=function(){localStorage.clear();location.href='about:blank';};});";
    }
}
