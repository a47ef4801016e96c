/*
 * 切换主窗口的页面：选中标题为给定名称的标签页。
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.Helpers
{
    public static class ParentHelper
    {
        /// <summary>
        /// 显示主窗口中名为 pageName 的页面；没有该页面时不变
        /// </summary>
        public static void ShowControl(string pageName)
        {
            // Finds the first undisposed Index form. If none is open, the call does nothing.
            var main = Application.OpenForms.OfType<V2.Forms.Index>().FirstOrDefault(f => !f.IsDisposed);
            if (main == null) return;
            // Invoke runs the lookup on the form's UI thread and waits for it, so this can be
            // called from any thread.
            main.Invoke(new Action(() =>
            {
                // Searches child controls recursively for one named materialTabControl1, then
                // matches a tab by its exact Text.
                var tabs = main.Controls.Find("materialTabControl1", true).OfType<TabControl>().FirstOrDefault();
                var page = tabs?.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == pageName);
                if (page != null) tabs.SelectedTab = page;
            }));
        }
    }
}
