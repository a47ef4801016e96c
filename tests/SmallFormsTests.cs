/*
 * Opens several small forms and controls one at a time and checks what each shows: message and URL
 * text, embedded Chromium browsers with their address and cookies, a page that passes the form a
 * token, and an icon click on a folder item. Forms that change shared state have it put back
 * afterwards, namely the shared cookie dictionary entry and the LoadNotice value in config.ini.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using TikTokHelper.CEF;
using TikTokHelper.V2;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Forms.CustomTools;
using TikTokHelper.V2.Runtimes;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class SmallFormsTests
    {
        [Fact]
        public void CommonFormShowsMessageAndUrl()
        {
            using (var form = new CommonForm { msg = "请打开下面的地址", url = Config.AppServerUrl + "/help" })
            {
                form.Show();
                Assert.Equal("请打开下面的地址", Ui.Find<Label>(form, "labMsg").Text);
                Assert.Equal(Config.AppServerUrl + "/help", Ui.Find<TextBox>(form, "textUrl").Text);
            }
        }

        [Fact]
        public void WebCommonFormOpensPageWithTokenAndSharedCookies()
        {
            // The base token and a shared cookie are set before the form opens so that the browser
            // starts with both.
            BaseSystem.BaseToken = "tk1";
            APIManager.cookieDictY2T["sid"] = "s9";
            var url = Config.AppServerUrl + "/page";
            using (var form = new WebCommonForm { WebUrl = url })
            {
                form.Show();
                var browser = form.Controls.OfType<ChromiumWebBrowser>().Single();
                Assert.Equal(url, browser.Address);
                // Reads the browser's cookies for the page URL; .Result blocks until the async
                // read ends. The token cookie is expected to be the page URL with the base token
                // appended.
                var cookies = new CookieCollector().GetCookiesCollectionAsync(browser.RequestContext.GetCookieManager(null), url).Result;
                Assert.Equal(url + "tk1", cookies.Single(c => c.Name == "token").Value);
                Assert.Equal("s9", cookies.Single(c => c.Name == "sid").Value);
            }
            // Removes the test cookie from the shared dictionary so that later forms do not carry
            // it.
            APIManager.cookieDictY2T.Remove("sid");
        }

        [Fact]
        public void WebCommonFormWithoutUrlOpensNoBrowser()
        {
            using (var form = new WebCommonForm())
            {
                form.Show();
                // Without WebUrl the form must add no browser at all.
                Assert.Empty(form.Controls.OfType<ChromiumWebBrowser>());
            }
        }

        [Fact]
        public void ArticleDetailOpensTheIndexSiteInItsPanel()
        {
            using (var form = new ArticleDetail { aId = "42" })
            {
                Ui.Run(() => form.Show());
                var browser = Ui.Find<Panel>(form, "panel1").Controls.OfType<ChromiumWebBrowser>().Single();
                // The panel browser must point at the index site, which is served over plain http
                // on 127.0.0.1.
                Assert.Equal(TaskInfoUtils.IndexDomainName, browser.Address);
                Assert.StartsWith("http://127.0.0.1:", browser.Address);
            }
        }

        [Fact]
        public void UserCookieFormSavesTokenReceivedAndHides()
        {
            var ini = new IniFileHelper("config.ini");
            // The current LoadNotice value is kept here and written back in finally.
            var before = ini.IniReadValue("Login", "LoadNotice");
            var page = Path.Combine(Path.GetTempPath(), "token-page.html");
            // A local page whose title is the token-received text; loading it is expected to make
            // the form record the flag and hide.
            File.WriteAllText(page, "<html><head><title>收到令牌</title></head><body></body></html>");
            var form = new UserCookieForm();
            try
            {
                // Setting the flag to true first lets the later check see the form change it to
                // false.
                ini.IniWriteValue("Login", "LoadNotice", "true");
                form.Show();
                Ui.Find<ChromiumWebBrowser>(form, "browser").Load(new Uri(page).AbsoluteUri);
                // The form is expected to hide after the page loads and to have turned LoadNotice
                // from true to false.
                Assert.True(Ui.Pump(() => !form.Visible, 5000));
                Assert.Equal("false", ini.IniReadValue("Login", "LoadNotice"));
            }
            finally
            {
                // Closing the form ends the process (FormClosed kills it), so it is only hidden.
                form.Hide();
                ini.IniWriteValue("Login", "LoadNotice", before);
                File.Delete(page);
            }
        }

        [Fact]
        public void FolderItemCallsBackWhereverClicked()
        {
            int clicks = 0;
            var item = new FolderItem { FolderName = "桌面", FolderClick = () => clicks++ };
            using (var host = Ui.Host(item))
            {
                Assert.Equal("桌面", Ui.Find<TextBox>(item, "txtFolderName").Text);
                // OnClick is protected, so reflection raises the picture box's Click as a user
                // click would; a single callback then shows that the icon also fires FolderClick.
                Ui.Find<PictureBox>(item, "pictureBox1").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Ui.Find<PictureBox>(item, "pictureBox1"), new object[] { EventArgs.Empty });
                Assert.Equal(1, clicks);
            }
        }
    }
}
