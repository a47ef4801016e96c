/*
 * 网页选择文件：不弹出系统对话框，直接把预设的文件交给页面。
 */
using System.Collections.Generic;
using CefSharp;

namespace TikTokHelper.Tools
{
    public static class ClsWindowsAPI
    {
        /// <summary>
        /// 以预设路径回答网页的文件选择
        /// </summary>
        public static void ShowFileDialog(IWebBrowser browser, IFileDialogCallback callback, string path)
        {
            callback.Continue(new List<string> { path });
        }
    }
}
