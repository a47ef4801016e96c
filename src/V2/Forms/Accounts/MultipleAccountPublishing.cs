using CefSharp;
using CefSharp.WinForms;
using MaterialSkin;
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Quartz;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Api.Account;
using TikTokHelper.CEF;
using TikTokHelper.CEF.Api;
using TikTokHelper.Enitys;
using TikTokHelper.Helper;
using TikTokHelper.Util;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.DouYin;
using TikTokHelper.Web.TikTok;
using MessageBox = MaterialSkin.Controls.MaterialMessageBox;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class MultipleAccountPublishing : BaseForm
    {
        private Dictionary<string, string> inputs = UtilMyUpload.MyScriptString();

        private DouYinAccountExtend DouYinAccountExtend { get; set; }

        public MultipleAccounts_Item[] DouYinAccount { get; set; }

        public int pushCount;

        public int pushInterval;

        public int accountInterval;

        public List<DouYinAccountExtend> douYinAccountExtendList { get; set; }

        public ChromiumWebBrowser _webBrowser;

        private string openUrl = "https://creator.douyin.com/creator-micro/content/upload?default" +
            "-tab=3";

        private string IsLoginUrl = "https://creator.douyin.com/creator-micro/content/manage";

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Panel webPanel;

        private static bool IsWebLoadComplate { get; set; }

        public bool GetIsWebLoadComplate()
        {
            return IsWebLoadComplate;
        }

        public MultipleAccountPublishing()
        {
            InitializeComponent();
        }

        private async void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (e.Url == IsLoginUrl)
            {
                ICookieManager cookiemanager = Cef.GetGlobalCookieManager();

                CookieCollector collector = new CookieCollector();

                List<Cookie> cookies = await collector.VisitAllCookiesAsync(cookiemanager);

                var cookie = cookies.ToCookieContainer();

                var cook = cookie.GetAllCookies();

                DouYinAccountExtend.CefCookies = cookie;
                DouYinAccountExtend.Cookie = cook;
            }
            IsWebLoadComplate = true;
        }

        private void WebBrowser_AddressChanged(object sender, AddressChangedEventArgs e)
        {
        }

        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            IsWebLoadComplate = false;
        }

        private void InitBrower(string guid)
        {
            if (!TikTokHelper.CEF.CefSharpHelper.WebViewCEFIsInit)
            {
                TikTokHelper.CEF.CefSharpHelper.InitCefSharpWebBrowserSettings();
            }

            _webBrowser = new ChromiumWebBrowser("about:blank");
            _webBrowser.FrameLoadStart += WebBrowser_FrameLoadStart;
            _webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;
            _webBrowser.AddressChanged += WebBrowser_AddressChanged;

#if DEBUG

            _webBrowser.ShowDevTools();
#endif

            this.webPanel.Controls.Add(_webBrowser);

            _webBrowser.IsBrowserInitializedChanged += _webBrowser_IsBrowserInitializedChanged;
        }

        private void _webBrowser_IsBrowserInitializedChanged(object sender, EventArgs e)
        {
        }

        private void DisposeCefsharp()
        {
            if (this._webBrowser != null)
            {
                this._webBrowser.AddressChanged -= this.WebBrowser_AddressChanged;
                this._webBrowser.FrameLoadEnd -= this.WebBrowser_FrameLoadEnd;
                this._webBrowser.FrameLoadStart -= this.WebBrowser_FrameLoadStart;
                this._webBrowser.IsBrowserInitializedChanged -= this._webBrowser_IsBrowserInitializedChanged;
                this._webBrowser.Dispose();
                this._webBrowser = null;
            }
        }

        private void MultipleAccountPublishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DisposeCefsharp();
        }

        public async void UploadFile(ChromiumWebBrowser browser, string fileFullPath)
        {
            await this.SendEventAnimate(browser, "#media-container-text", 0, 11);
            await this.SendEventAnimate(browser, "#media-container-text", 0, 12);
            await this.SendEventAnimate(browser, "#media-container-text", 0, 0, false, 17);

            TikTokHelper.CEF.CefSharpHelper.SendKeyEvent(browser.GetBrowserHost(), KeyType.KeyUp, 0x41);

            await Task.Delay(500);

            TikTokHelper.CEF.CefSharpHelper.SendKeyEvent(browser.GetBrowserHost(), KeyType.KeyDown, 0x08);
            TikTokHelper.CEF.CefSharpHelper.SendKeyEvent(browser.GetBrowserHost(), KeyType.Char, 0x08);
            TikTokHelper.CEF.CefSharpHelper.SendKeyEvent(browser.GetBrowserHost(), KeyType.KeyUp, 0x08);
        }

        public void SendMouseClickEvent(CefSharp.IBrowserHost host, int x, int y, CefSharp.MouseButtonType mouseButtonType, bool mouseUp, int clickCount, CefSharp.CefEventFlags modifiers)
        {
            host.SendMouseClickEvent(new MouseEvent(x, y, modifiers), mouseButtonType, mouseUp, clickCount);
        }

        private async void MultipleAccountPublishing_Load(object sender, EventArgs e)
        {
            success();
            DouYinAccountExtend = new DouYinAccountExtend
            {
                Url = IsLoginUrl
            };
            InitBrower("");

            var publishTask = await PublishVideo();
             
            if (publishTask)
            {
                ProcessManager.AddCount(true, MultipleAccountPublishTask.Key);
                DataChoice.MultipleAccountDataChoice(this.DouYinAccount ,0);
            }
            else
            {
                ProcessManager.AddCount(false, MultipleAccountPublishTask.Key);
                DataChoice.MultipleAccountDataChoice(this.DouYinAccount, 1);
            }
            DouYinAccount = new MultipleAccounts_Item[0];
            RaiseMessage(
                $"加入 定时任务管理的 任务完毕:{MultipleAccountPublishTask.Key}");
        }

        private async Task<bool> PublishVideo()
        {
            var res = new V2Response<string>();
            res.success = false;

            Tuple<DouYinAccountExtend, DouYinAccountExtend> tuple = this.CreateDouYinAccountExtends();
            DouYinAccountExtend douYinAccountExtend = tuple.Item2;

            if (douYinAccountExtend.IsSchedual && DateTime.Now <= ScheduledDate)
            {
                TimeSpan ts = ScheduledDate.CronDateCompare();
                RaiseMessage($"任务：{DouYinAccountExtend.Acc.douyinUid}需要 延时任务执行，等待时间：{ts.TotalSeconds} 秒");
                await Task.Delay(ts);
            }
            var setUploadLocal = await JSApi.EvaluateScriptAsynicMethonForResponse(this.webPanel, "douyinWebResponse", this.inputs["SetUploadLocal"], "");
            while (true)
            {
                ICookieManager cookieManager = Cef.GetGlobalCookieManager();
                CookieCollector cookieCollector = new CookieCollector();

                List<Cookie> cookies = await cookieCollector.VisitAllCookiesAsync(cookieManager);
                var str = cookies.ToCefCookieList();

                if (str == null)
                {
                    return false;
                }
                BrowserCookie result = await DouYinApi.GetCookieAsync<BrowserCookie>(str);

                while (!IsWebLoadComplate)
                {
                    await Task.Delay(100);
                }
                bool flag = _webBrowser.Address != openUrl;
                if (flag)
                {
                    IsWebLoadComplate = false;
                    this._webBrowser.GetMainFrame().LoadUrl(openUrl);
                }
                while (_webBrowser.IsLoading || !IsWebLoadComplate)
                {
                    await Task.Delay(100);
                }
                RaiseMessage($"【{this.DouYinAccountExtend.Acc.douyinAccountName}】：视频加载中" +
                    $".........！");
                break;
            }
            if (!douYinAccountExtend.InputTitle)
            {
                await JSApi.EvaluateScriptAsynicMethonForResponse(_webBrowser, "douyinWebResponse", this.inputs["removeInputPanel"], "");
                RaiseMessage(this.DouYinAccountExtend.Acc.douyinAccountName + "：油猴脚本移除标题输入框");
            }
            if (!douYinAccountExtend.MyCover)
            {
                await JSApi.EvaluateScriptAsynicMethonForResponse(_webBrowser, "douyinWebResponse", this.inputs["douyinautocover"], "");
                RaiseMessage(this.DouYinAccountExtend.Acc.douyinAccountName + "：油猴脚本设置自动视频封面");
            }

            RaiseMessage($"【{this.DouYinAccountExtend.Acc.douyinAccountName}】：油猴脚本设置同步头条");
            await JSApi.ScriptMethodCall(_webBrowser, "删除作品缩略图", "");

            if (null != douYinAccountExtend.Timer1)
            {
                douYinAccountExtend.Timer1.Stop();
            }

            if (null != douYinAccountExtend.Timer2)
            {
                douYinAccountExtend.Timer2.Stop();
            }

            RaiseMessage(
                $"加入 定时任务管理：{MultipleAccountPublishTask.Key}");

            return res.success;
        }

        private void MultipleAccountPublishing_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DouYinAccount!= null)
            {
                DataChoice.MultipleAccountDataChoice(this.DouYinAccount, 2);
                DouYinAccount = new MultipleAccounts_Item[0];
            }   
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.webPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleName = "";
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.webPanel, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // webPanel
            // 
            this.webPanel.AccessibleName = "";
            this.webPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPanel.Location = new System.Drawing.Point(3, 43);
            this.webPanel.Name = "webPanel";
            this.webPanel.Size = new System.Drawing.Size(1212, 669);
            this.webPanel.TabIndex = 1;
            // 
            // MultipleAccountPublishing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 715);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MultipleAccountPublishing";
            this.Text = "多账号视频发布(关闭软件将中断操作)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MultipleAccountPublishing_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleAccountPublishing_FormClosing);
            this.Load += new System.EventHandler(this.MultipleAccountPublishing_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
