/*
 * Hosts an embedded Chromium page in a singleton control and passes links from that page out to
 * the system. InitBrower builds the browser once; later calls only load a new address through
 * LoadMatrixUrl. LoadMatrixUrl either uses the URL it is given or builds a login URL from
 * LocalConfig.MMSInfo. When a main frame finishes loading on the data-center or home route,
 * loading stops and the control hides, which blanks the page; other pages get a script injected.
 * BoundObject (bound for page script as clientForm) OpenWinPush runs a back-end matrix task link
 * (/client/Douyin/material*?job_id=) in an EnterpriseMatrixPush window and hands any other http or
 * https link to ProcessHelper.Exec on a separate task.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class Matrix : BaseControls
    {
        private IContainer components;

        #region 单例模式

        private static Matrix _instance;
        public static Matrix SingleInstance()
        {
            if (_instance == null)
            {
                _instance = new Matrix();
            }
            return _instance;
        }

        public Matrix()
        {
            InitializeComponent();
        }

        #endregion


        #region 加载Brower
        private ChromiumWebBrowser browser;
        private void InitBrower(string openUrl)
        {
            if (browser == null)
            {
                // Created only on the first call, with an empty address; later calls reuse it and
                // just load the new address.
                browser = new ChromiumWebBrowser(string.Empty) { Dock = DockStyle.Fill };
                LoadMatrixUrl(openUrl);
                browser.FrameLoadEnd += WebBrowser_FrameLoadEnd;
                browser.FrameLoadStart += WebBrowser_FrameLoadStart;
                // 页面脚本以 clientForm 调用 OpenWinPush
                browser.RegisterJsObject("clientForm", new BoundObject(this.FindForm()));
                this.Controls.Add(browser);
            }
            else
            {
                LoadMatrixUrl(openUrl);
            }
        }

        private void LoadMatrixUrl(string openUrl)
        {
            if (openUrl == null)
            {
                var route = @"pages/dataCenter/index";
                var mmd = LocalConfig.MMSInfo;
                if (mmd != null)
                {
                    // DestURL is joined directly to auth/jSLogin, so it must end with its own
                    // slash. serverType is added only when DataServer is not blank.
                    var value = string.Format("{0}auth/jSLogin?route={1}", mmd.DestURL, route);
                    if (!string.IsNullOrWhiteSpace(mmd.DataServer))
                    {
                        value = string.Format("{0}auth/jSLogin?route={1}&serverType={2}", mmd.DestURL, route, mmd.DataServer);
                    }
                    browser.Load(value);
                }
                else
                {
                    // Without MMSInfo, the fixed address GzhAtricleHelper.ArticleMatrix1 is loaded
                    // instead.
                    browser.Load(GzhAtricleHelper.ArticleMatrix1);
                }
            }
            else
            {
                browser.Load(openUrl);
            }
        }

        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {
            // Only main-frame load ends from this control's own browser are handled.
            if (sender != browser) return;
            if (e.Frame.IsMain)
            {
                // CefSharp raises FrameLoadEnd on a thread other than the WinForms UI thread, so
                // the rest runs through InvokeAction.
                this.InvokeAction(() =>
                {
                    // data: URLs are skipped. On either target route, loading stops and the
                    // control hides, which makes Matrix_VisibleChanged load about:blank.
                    if (!e.Frame.Url.StartsWith("data:text"))
                    {
                        if (e.Frame.Url.Contains("pages/dataCenter/index") || e.Frame.Url.Contains("pages/home/indexV2"))
                        {
                            browser.GetBrowser().StopLoad();
                            this.Visible = false;
                        }
                        else
                        {
                            var mmd = LocalConfig.MMSInfo;
                            if (mmd != null)
                                CommonHelper.InjectingJS(browser, TikTokHelper.Runs.ini.JS_LoginOut);
                        }
                    }
                });
            }
        }

        private void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Any exception from FrameEndFunc ends here and is not passed back to CefSharp.
            try
            {
                //脚本注入Bind COM
                FrameEndFunc(sender, e);
            }
            catch (Exception ex)
            {

            }
        }

        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            // Gives the browser host keyboard focus at the start of every frame load.
            browser.GetBrowser().GetHost().SetFocus(true);
        }
        #endregion






        private void Matrix_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                if(CefSharp.Cef.IsInitialized && browser !=null)
                {
                    // Hiding loads about:blank, but only when CEF is initialised and the browser
                    // exists.
                    browser.Load("about:blank");
                }
            }
            else
            {
                // Showing enforces a minimum size of 1600 by 1000.
                if (this.Height < 1000)
                {
                    this.Height = 1000;
                }
                if (this.Width < 1600)
                {
                    this.Width = 1600;
                }
            }


        }

        private void Matrix_Load(object sender, EventArgs e)
        {
            InitBrower(null);
        }
    }


    public class BoundObject
    {
        private Form form;
        public BoundObject(Form form)
        {
            this.form = form;

        }

        public void OpenWinPush(string pushUrl)
        {
            //页面中点击视频投稿执行脚本跳转外部浏览器完成视频投稿
            Uri pushUri;
            // Returns silently unless pushUrl parses as an absolute http or https URI.
            if (!Uri.TryCreate(pushUrl, UriKind.Absolute, out pushUri)
                || (pushUri.Scheme != Uri.UriSchemeHttp && pushUri.Scheme != Uri.UriSchemeHttps))
                return;

            // 后台的矩阵素材任务（/client/Douyin/material*?job_id=）在矩阵发布窗口里执行
            var jobId = System.Web.HttpUtility.ParseQueryString(pushUri.Query)["job_id"];
            if (pushUri.AbsolutePath.StartsWith("/client/Douyin/material") && !string.IsNullOrEmpty(jobId))
            {
                form.BeginInvoke(new Action(() =>
                {
                    var push = new TikTokHelper.V2.Forms.Accounts.EnterpriseMatrixPush();
                    push.Show();
                    push.StartJob(jobId);
                }));
                return;
            }

            // ProcessHelper.Exec runs on a task, so the caller returns without waiting for it.
            Task.Factory.StartNew(
                () =>
                {
                    ProcessHelper.Exec(pushUrl);
                });
        }




    }
}
