/*
 * Signs in to a Douyin web account by QR code, in two forms. DouYinWebAccount, once shown, fetches
 * a QR code from Douyin's sign-in service, shows it in the picture box and keeps the code in
 * qrToken. It then polls the same service: when the reply carries a cookie value it stores a csrf
 * token and starts the scan worker, up to a retry limit; otherwise it schedules itself again after
 * five seconds. DouYinWebAccountV2 instead hosts a Chromium browser on the QR sign-in page and
 * acts on the first finished frame load. Both forms expose a settable SenderControl.
 */
namespace TikTokHelper.MyForms.DOUYIN
{
    using System;
    using System.Timers;
    using System.Web;
    using System.Web.Util;
    using System.Windows.Forms;
    using global::MetroFramework.Forms;
    using System.Security;
    using System.Security.Permissions;
    using Microsoft.Win32.SafeHandles;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Drawing;
    using Newtonsoft.Json.Linq;
    using TikTokHelper.Module;
    using TikTokHelper.Tools;
    using Newtonsoft.Json;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using CefSharp;

    public partial class DouYinWebAccount : MetroFormBase
    {
        /// <summary>
        /// Set by LoadAccountImg to the qrcode value, only after the picture box has been given the
        /// image address.
        /// </summary>
        private string qrToken;
        /// <summary>
        /// Set by CheckScanOK from the parsed cookie value, or from the fallback below when that
        /// value is blank.
        /// </summary>
        private string qr_passport_csrf_token;
        /// <summary>
        /// Fallback that CheckScanOK substitutes when the token it parsed is empty or whitespace.
        /// </summary>
        private string qr_passport_csrf_token_default
            = "YOUR_CSRF_TOKEN";

        /// <summary>
        /// 抖音cookie
        /// </summary>
        IDictionary<string, string> _userCookies;

        /// <summary>
        /// 是否在工作
        /// </summary>
        bool workClose = false;
        /// <summary>
        /// 扫码登录工具
        /// </summary>
        private readonly BackgroundWorker workScanCode;


        /// <summary>
        /// 抖音账号信息
        /// </summary>
        private bool workAccountClose = false;

        /// <summary>
        /// Counts how many times CheckScanOK has started workScanCode. The check is retry &gt;
        /// maxRetry, so starts happen at retry values 0 through 10, which is at most eleven before
        /// polling stops.
        /// </summary>
        private int retry = 0;

        private int maxRetry = 10;

        /// <summary>
        /// 获取抖音账号信息
        /// </summary>
        private readonly BackgroundWorker workGetDouYinAccountInfo;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroLabel metroLabel1;

        public AccountSetting SenderControl { get; set; }

        public DouYinWebAccount()
        {
            InitializeComponent();

            // Both workers are built here rather than in InitializeComponent. Only DoWork handlers
            // are attached, so no completion handler runs back on the UI thread.
            workScanCode = new BackgroundWorker();
            workScanCode.WorkerReportsProgress = true;
            workScanCode.DoWork += ScanCode_DoWork;


            workGetDouYinAccountInfo = new BackgroundWorker();
            workGetDouYinAccountInfo.WorkerReportsProgress = true;
            workGetDouYinAccountInfo.DoWork += GetAccountInfo_DoWork;
        }

        /// <summary>
        /// 窗体开始显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DouYinWebAccount_Shown(object sender, EventArgs e)
        {
            //加载抖音账号扫码登录二维码
            this.LoadAccountImg();

            //开始检测工具扫码结果
            this.CheckScanOK();
        }

        /// <summary>
        /// 加载抖音账号扫码登录
        /// </summary>
        public void LoadAccountImg()
        {
            // Any failure in the request or in JSON parsing is swallowed, which leaves the picture
            // box and qrToken as they were.
            try
            {
                string url = "https://sso.douyin.com/get_qrcode/?service=https%3A%2F%2Fwww.douyin.com%2F&need_logo=false&need_short_url=false&device_platform=web_app&aid=6383";
                var result = MetroFramework.MetroHttpHelper.HttpGet(url, "", HttpHelper.ContentType.ALL, "");
                var jarr = JObject.Parse(result);
                // The reply nests its fields in a "data" object. That object is turned back into
                // text and parsed again, and if it is not a JSON object this throws and the catch
                // below absorbs it.
                string datastr = jarr["data"].ToString();
                var jarrr = JObject.Parse(datastr);
                string qrcodeIndexUrl = jarrr["qrcode_index_url"].ToString();
                string qrCode = jarrr["qrcode"].ToString();

                // The image address is qrcode_index_url followed directly by the qrcode value,
                // with no separator added between them.
                pictureBox1.ImageLocation = $"{qrcodeIndexUrl}{qrCode}";
                this.qrToken = qrCode;

            }
            catch (Exception)
            {
            }
        }

        private void DouYinWebAccount_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 检测进场结果
        /// </summary>
        private void CheckScanOK()
        {
            //抖音扫码登录结果检测
            string 信息1Url = "https://sso.douyin.com/get_qrcode/?service=https%3A%2F%2Fwww.douyin.com%2F&need_logo=false&need_short_url=false&device_platform=web_app&aid=6383";
            // The request runs synchronously on whichever thread calls this method; from the Shown
            // handler, that is the UI thread.
            var result = MetroFramework.MetroHttpHelper.HttpGet(信息1Url, "", HttpHelper.ContentType.ALL, "");
            var jarr = JObject.Parse(result);

            // The key looked up is the enum name, "SetCookie". When it is missing, the
            // null-conditional yields null, and the else branch retries in five seconds.
            var setcookie = jarr[System.Net.HttpResponseHeader.SetCookie.ToString()]?.ToString();
            if (!string.IsNullOrWhiteSpace(setcookie))
            {

                // Only the text before the first comma is kept, with the "passport_csrf_token="
                // prefix removed. Anything after a semicolon in that piece stays in the token.
                var str = setcookie.Split(new char[] { ',' });
                string qr_passport_csrf_token_setCookie = str[0].Replace("passport_csrf_token=", "");
                if (string.IsNullOrWhiteSpace(qr_passport_csrf_token_setCookie))
                {
                    qr_passport_csrf_token_setCookie = this.qr_passport_csrf_token_default;
                }
                if (string.IsNullOrWhiteSpace(qr_passport_csrf_token_setCookie))
                {
                    Common.DelayExec(5000, () => CheckScanOK());
                }
                else
                {
                    // The token is stored before the retry check, so it is updated even when no
                    // worker is started.
                    qr_passport_csrf_token = qr_passport_csrf_token_setCookie;
                    //检测抖音扫码是否成功
                    if (retry > maxRetry)
                    {
                        // Past the limit, no worker starts and no further poll is scheduled, so
                        // checking ends here.
                        return;
                    }

                    // RunWorkerAsync throws InvalidOperationException if the worker is still busy
                    // from an earlier start.
                    workScanCode.RunWorkerAsync();
                    // The counter only advances after a start that did not throw.
                    retry++;
                }
            }
            else
            {
                // This branch leaves retry unchanged, so polling without a cookie value repeats
                // every five seconds with no limit.
                Common.DelayExec(5000, () => CheckScanOK());
            }

        }

        /// <summary>
        /// 获取抖音账号信息
        /// </summary>
        public void GetDouYinAccountInfo()
        {
            // The same busy rule applies: a second call while the worker runs throws.
            workGetDouYinAccountInfo.RunWorkerAsync();
        }

        private void DouYinWebAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both flags are raised for code that polls them. Closing itself is not cancelled.
            workAccountClose = true;
            workClose = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the Shown handler, which is what starts the QR load and the polling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.TabIndex = 1;
            // 
            // DouYinWebAccount
            // 
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "DouYinWebAccount";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DouYinWebAccount_FormClosing);
            this.Load += new System.EventHandler(this.DouYinWebAccount_Load);
            this.Shown += new System.EventHandler(this.DouYinWebAccount_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public partial class DouYinWebAccountV2 : MetroFormBase
    {
        /// <summary>
        /// Created in the constructor, parented to panel1 and disposed in FormClosed. It is not
        /// added to components.
        /// </summary>
        CefSharp.WinForms.ChromiumWebBrowser webBrowser;

        /// <summary>
        /// 是否提取好了cookie
        /// </summary>
        bool flag = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;

        public AccountSetting SenderControl { get; set; }

        public DouYinWebAccountV2()
        {
            InitializeComponent();

            webBrowser = new CefSharp.WinForms.ChromiumWebBrowser();

            webBrowser.Parent = this.panel1;
            // Given panel1's size once and not docked, so it does not follow later resizing of the
            // panel.
            webBrowser.Size = this.panel1.Size;
            webBrowser.Location = new Point(0, 0);
            webBrowser.BackColor = Color.FromArgb(20, 20, 20);

            //抖音扫码页
            webBrowser.Address = "https://sso.douyin.com/check_qrconnect/?passport_jssdk_type=&next=https%3A%2F%2Fwww.douyin.com%2F&scene_go_next=web_login_mt_h5&mix_mode=1&passport_jssdk_version=1.0.0&source=pass_account_manager&passport_jssdk_version=1.0.0&passport_jssdk_type=pc_web&uid_tt=&device_platform=web_app&aid=6383";

            // CefSharp raises FrameLoadEnd once per frame load, and on a CEF thread rather than
            // the WinForms UI thread.
            webBrowser.FrameLoadEnd += FrameEndFunc;

        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DouYinWebAccountV2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The flag lets GetLoginAccountInfo run only for the first frame load end; every later
        /// load, including redirects, is ignored.
        /// </summary>
        private void FrameEndFunc(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            //抖音扫码成功，跳过来主页
            if (!flag)
            {
                // Set before the call, so later events skip it even if the call throws.
                flag = true;
                //加载完成
                GetLoginAccountInfo();
            }
        }

        private void DouYinWebAccountV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            //退出浏览器对象注销掉
            webBrowser.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hands a collector to the browser's cookie manager, then awaits the collector's task for
        /// the gathered list. Being async void, its exceptions surface on the synchronization
        /// context rather than to a caller.
        /// </summary>
        private async void TestCallWeb()
        {
            var collector = new CEF.CookieCollector();
            // GetBrowser needs the underlying CEF browser to exist already, so this cannot run
            // before the browser has been created.
            var cookieManager = webBrowser.GetBrowser().GetHost().RequestContext.GetCookieManager();

            await cookieManager.VisitUrlCookiesAsync("", false, collector);
            var cookies = await collector.Task;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // DouYinWebAccountV2
            // 
            this.Controls.Add(this.panel1);
            this.Name = "DouYinWebAccountV2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DouYinWebAccountV2_FormClosed);
            this.Load += new System.EventHandler(this.DouYinWebAccountV2_Load);
            this.ResumeLayout(false);
        }
    }
}
