/*
 * 主窗口给账号页面用的入口：在主窗口下打开子窗体、提示消息、用给定 Cookie 在“账号主页”标签里打开网页。
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms
{
    public partial class Index
    {
        /// <summary>
        /// 以主窗口为所有者显示子窗体
        /// </summary>
        public void OpenChildForm(Form form)
        {
            // A disposed form would throw if shown again, so it is skipped silently.
            if (form.IsDisposed) return;
            // The owner relation keeps the child in front of the main window and closes and
            // minimizes it together with the main window.
            form.Owner = this;
            form.Show();
            form.Activate();
        }

        /// <summary>
        /// 提示消息
        /// </summary>
        public void ShowMessage(string msg)
        {
            // Calls from a background thread are sent to the UI thread; Invoke makes the caller
            // wait until the message box is closed.
            if (InvokeRequired) { Invoke(new Action(() => ShowMessage(msg))); return; }
            MessageBox.Show(this, msg, "提示");
        }

        /// <summary>
        /// 把 Cookie 交给浏览器后，在“账号主页”标签打开网址（标签只有一个，再次打开换成新网址）
        /// </summary>
        public void RenderChromiumPage(string url, CookieContainer cookies)
        {
            if (InvokeRequired) { Invoke(new Action(() => RenderChromiumPage(url, cookies))); return; }
            var manager = Cef.GetGlobalCookieManager();
            // Only cookies matching the url's domain and path are copied into Chromium's global
            // store, before the browser is created, so its first request already carries them; url
            // must be absolute or new Uri throws.
            foreach (System.Net.Cookie c in cookies.GetCookies(new Uri(url)))
                manager.SetCookie(url, new CefSharp.Cookie { Name = c.Name, Value = c.Value, Domain = c.Domain, Path = c.Path, Secure = c.Secure });
            // The tab is looked up by Name, so repeated calls reuse one tab instead of adding
            // more.
            var tab = materialTabControl1.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Name == "ChromiumPage");
            if (tab == null)
            {
                tab = new TabPage("账号主页") { Name = "ChromiumPage", Padding = new Padding(0) };
                materialTabControl1.TabPages.Add(tab);
            }
            // ToList copies the list first, because disposing a control removes it from
            // tab.Controls while it is being enumerated.
            tab.Controls.OfType<ChromiumWebBrowser>().ToList().ForEach(b => b.Dispose());
            tab.Controls.Add(new ChromiumWebBrowser(url) { Name = "pageBrowser", Dock = DockStyle.Fill });
            materialTabControl1.SelectedTab = tab;
        }
    }
}
