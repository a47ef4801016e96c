/*
 * Renders one managed account as a card showing cached stats and local workload counts, plus
 * buttons that open detail dialogs, capture login cookies and submit account state. FillData loads
 * the cached row for Id. GetVideoFileCount and GetTxtFileLines scan the account's video folder and
 * title file, and they run on background threads started by the count and publish buttons. Several
 * handlers share webBrowser and _cookieContainer. A FrameLoadEnd handler fills the container from
 * the CefSharp global cookie manager and derives ckDouYinUID from it. The aweme query later hands
 * both to AccountAweme, so cookies must be captured before that button does anything.
 */
using CefSharp.WinForms;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.CEF;
using TikTokHelper.TikTokServices;
using TikTokHelper.Utils;
using TikTokHelper.V2.Routes;
using CefSharp;
using System.IO;
using TikTokHelper.Enitys;
using TikTokHelper.DataBaseAccess;
using System.Linq;

namespace TikTokHelper.V2.Parts.DouYin
{
    /// <summary>
    /// Id keys the cached account data, and FillData must run, as it does on Load, before the
    /// folder paths and stats are usable.
    /// </summary>
    public partial class AccountListTemplate : BaseControls
    {
        /// <summary>
        /// 数据库中账号ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 图像URL
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// Created lazily by the capture buttons and reused by the account check, so it stays null
        /// until a capture has started.
        /// </summary>
        private CefSharp.WinForms.ChromiumWebBrowser webBrowser;
        /// <summary>
        /// Replaced with a new container on every capture. Whatever filled it last is what the
        /// aweme query passes on.
        /// </summary>
        private CookieContainer _cookieContainer;
        /// <summary>
        /// Set by GetVideoFileCount and read afterwards in btnVideoFilesCount_Click on the same
        /// thread.
        /// </summary>
        private int videoFileCount;
        private string titleLineCount;
        /// <summary>
        /// 单个账号唯一编码
        /// </summary>
        public string AccGuid { get; set; }
        public string ckDouYinUID { get; set; }
        public string ckDouYinAccount { get; set; }

        public string DouYinUID { get; set; }
        public string VideoFolder { get; set; }
        public string TitleFile { get; set; }
        public int AccountCategory { get; set; }
        public string DouYinAccount { get; set; }
        public string AccountNickName { get; set; }
        public string RemarkName { get; set; }
        /// <summary>
        /// Write-only. It shows the nickname, with the remark in brackets when one exists; for
        /// example "Nick" with remark "A" shows "Nick[A]". RemarkName must therefore be set first.
        /// </summary>
        public string DisplayName
        {
            set
            {
                if (string.IsNullOrEmpty(this.RemarkName))
                {
                    txtAccountNickName.Text = value;
                }
                else
                {
                    txtAccountNickName.Text = value + "[" + RemarkName + "]";
                }
            }
        }

        /// <summary>
        /// 视频总数
        /// </summary>
        public string AwemeCount
        {
            get { return this.btnWorks.Text; }
            set { this.btnWorks.Text = value; }
        }

        /// <summary>
        /// 粉丝数量
        /// </summary>
        public string FansCount
        {
            get { return this.btnFans.Text; }
            set { this.btnFans.Text = value; }
        }

        /// <summary>
        /// 获赞数量
        /// </summary>
        public string SupportCount
        {
            get { return this.btnZan.Text; }
            set { this.btnZan.Text = value; }
        }
        /// <summary>
        /// 账号状态：1：未更新 2：已更新 3：搬运中
        /// </summary>
        public string UpdateStatus
        {
            set
            {
            }
        }

        /// <summary>
        /// Expects a numeric Unix timestamp as a string. An empty value leaves the label untouched,
        /// and non-numeric text makes Convert.ToInt64 throw FormatException.
        /// </summary>
        public string LastUploadTime
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    long _timestemp = Convert.ToInt64(value);
                    var showTimestemp = Utilities.GetTimeStampToConventional(_timestemp);
                    this.btnLastUploadTime.Text = "最近发布时间：" + showTimestemp;
                }

            }
        }
        /// <summary>
        /// 账号检查状态
        /// </summary>
        public bool AccountCheck { get; private set; } = false;
        public AccountListTemplate()
        {
            InitializeComponent();
        }

        private void AccountListTemplate_Load(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void FillData()
        {
            // LoadAsync fetches the avatar without blocking the UI thread.
            if (!string.IsNullOrEmpty(ImgUrl))
            {
                pic_AccHeader.LoadAsync(ImgUrl);
            }
            // Cleared first so that, when no cache entry exists for Id, the account field ends up
            // empty rather than keeping an old value.
            this.DouYinAccount = "";
            var _accCache = AccountDataHelper.GetAccountCache(Id);
            if (_accCache != null)
            {
                this.DouYinAccount = _accCache.DouYinAccount;
                this.VideoFolder = _accCache.VideoFolder;
                this.TitleFile = _accCache.TitleFile;
                this.AwemeCount = _accCache.VideoCount;
                this.FansCount = _accCache.FansCount;
                this.SupportCount = _accCache.SupportCount;
                this.DouYinUID = _accCache.DouYinUID;
            }
        }

        /// <summary>
        /// Returns "count_date" for the .mp4 files found recursively, where the date is that of the
        /// first file in the listing; for example 3 files give "3_" followed by that file's date.
        /// It returns "" for an invalid path, a missing folder, an empty folder or any exception.
        /// It also updates the video count label.
        /// </summary>
        private string GetVideoFileCount()
        {
            // CheckAccountPath returns an error message, or an empty string when the path is
            // acceptable.
            var errMsg = AccountMatrixTaskService.Service.CheckAccountPath(VideoFolder);
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg);
                return "";
            }
            try
            {
                if (Directory.Exists(VideoFolder))
                {
                    DirectoryInfo folder = new DirectoryInfo(VideoFolder);
                    int len = folder.GetFiles("*.mp4", SearchOption.AllDirectories).Length;
                    this.videoFileCount = len;
                    this.Invoke(new Action(() => btnVideoFilesCount.Text = "已搬运视频数量：" + len + " 个"));
                    if (len == 0)
                    {
                        return "";
                    }
                    return len + "_" + Utilities.GetFileDateTime(folder.GetFiles("*.mp4", SearchOption.AllDirectories)[0].FullName);

                }
                else
                {
                    this.Invoke(new Action(() => btnVideoFilesCount.Text = "已搬运视频数量：0 个"));
                    return "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Counts non-blank lines of the title file after trimming; for example "a", "  " and "b "
        /// count as 2. A missing file is created empty and reported as "0", and errors return "".
        /// </summary>
        private string GetTxtFileLines()
        {
            var errMsg = AccountMatrixTaskService.Service.CheckAccountPath(TitleFile);
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg);
                return "";
            }
            try
            {
                if (!File.Exists(TitleFile))
                {
                    FileStream stream = File.Create(TitleFile);
                    stream.Close();
                    this.Invoke(new Action(() => btnTitleFileCount.Text = "抖音标题数量：0 个"));
                    return "0";
                }
                else
                {
                    List<string> _text = new List<string>();
                    string[] lines = File.ReadAllLines(TitleFile);
                    foreach (var line in lines)
                    {
                        if (!string.IsNullOrEmpty(line.Trim()))
                        {
                            _text.Add(line.Trim());
                        }
                    }
                    this.titleLineCount = _text.Count.ToString();
                    this.Invoke(new Action(() => btnTitleFileCount.Text = "视频标题数量：" + _text.Count + " 个"));
                    return this.titleLineCount;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Opens the account detail dialog modally, linked to the FormDouYinAccount instance, and
        /// does nothing until DouYinUID is known.
        /// </summary>
        private void materialButton1_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.DouYinUID))
            {
                using (var LinkedForm = new AccountDetail(this.DouYinUID, ImgUrl))
                {
                    LinkedForm.LinkInterface(((FormDouYinAccount)FormDouYinAccount.Instance));
                    LinkedForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only starts a capture while ckDouYinUID is empty. Once the load handler sets it, later
        /// clicks do nothing.
        /// </summary>
        private void updateAccountInfo_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ckDouYinUID))
            {
                webBrowser?.Dispose();
                webBrowser = new ChromiumWebBrowser(RouteConfig.DouYin.CaptureRoute);
                webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;

            }
        }

        /// <summary>
        /// Reacts only to loads whose URL contains "douyin.com/falcon/". It copies the name, value
        /// and domain of every cookie for the user's home URL into a fresh container, then applies
        /// the regex to the value of the odin_tt cookie to set ckDouYinUID.
        /// </summary>
        private async void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (e.Url.Contains("douyin.com/falcon/"))
            {
                string targeturl = RouteConfig.DouYin.UserInfo_Home + DouYinUID;
                ICookieManager cookieManager = Cef.GetGlobalCookieManager();
                CookieCollector collector = new CookieCollector();
                var WebCookies = await collector.GetCookiesCollectionAsync(cookieManager, targeturl);
                _cookieContainer = new CookieContainer();
                if (WebCookies != null && WebCookies.Count > 0)
                {
                    foreach (var cookie in WebCookies)
                    {
                        var co = new System.Net.Cookie();
                        co.Name = cookie.Name;
                        co.Value = cookie.Value;
                        co.Domain = cookie.Domain;
                        _cookieContainer.Add(co);
                    }
                    var odinCookie = WebCookies.Find(o => o.Name.ToLower() == "odin_tt");
                    if (odinCookie != null)
                    {
                        string CacheUID = Utilities.RegularExpressionHelper.MatchString(odinCookie
                            .Value, "\\w+(?<=sid_guard=(\\w+))");
                        this.ckDouYinUID = CacheUID;
                    }
                }
            }


        }

        /// <summary>
        /// The using block disposes the shared AccountAweme instance when the dialog
        /// closes, after it has received the UID and cookie container.
        /// </summary>
        private void awemeQuery_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ckDouYinUID))
            {
                using (Forms.Accounts.AccountAweme.Instance)
                {
                    Forms.Accounts.AccountAweme.Instance.ckDouYinUID = ckDouYinUID;
                    Forms.Accounts.AccountAweme.Instance.ckCookies = _cookieContainer;
                    Forms.Accounts.AccountAweme.Instance.ShowDialog(FindForm()?.Owner as Forms.Index ?? FindForm() as Forms.Index);
                }
            }
        }

        /// <summary>
        /// The cookie setup is queued before Load, and the handler is attached after Load is
        /// requested.
        /// </summary>
        private void btnAccountCheck_Click(object sender, EventArgs e)
        {
            if (webBrowser == null)
            {
                return;
            }
            SetWebCookie();
            webBrowser.Load(RouteConfig.DouYin.UserInfo_Home + DouYinUID);
            webBrowser.FrameLoadEnd += new EventHandler<FrameLoadEndEventArgs>(WebBrowser_FrameLoadEndAsync);
        }

        /// <summary>
        /// Runs on the CEF UI thread. It deletes cookies for the account's home URL, then sets an
        /// isLogin cookie for home.douyin.com whose value is the current login account. The task is
        /// not awaited, so the caller continues at once.
        /// </summary>
        private void SetWebCookie()
        {
            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            CefSharpSettings.ShutdownOnExit = true;
            Cef.UIThreadTaskFactory.StartNew(delegate
            {
                cookieManager.DeleteCookies(RouteConfig.DouYin.UserInfo_Home + DouYinUID);
                cookieManager.SetCookie("https://home.douyin.com",
            new CefSharp.Cookie//设置首页域名
            {
                Domain = "home.douyin.com",
                Value = AccountManager.CurrentLoginAccount,
                Name = "isLogin",
                Path = "/",
            });
            });
        }

        /// <summary>
        /// Both branches require the configured home URL and the loaded URL to agree. The falcon
        /// branch repeats the cookie capture of WebBrowser_FrameLoadEnd. The user_info branch
        /// resets the button text, marshalled to the UI thread when needed, and marks the check as
        /// done.
        /// </summary>
        private async void WebBrowser_FrameLoadEndAsync(object sender, FrameLoadEndEventArgs e)
        {
            if ((RouteConfig.DouYin.UserInfo_Home + DouYinUID).Contains("falcon/") && e.Url.Contains("douyin.com/falcon/"))
            {
                ICookieManager cookieManager = Cef.GetGlobalCookieManager();
                CookieCollector collector = new CookieCollector();
                var WebCookies = await collector.GetCookiesCollectionAsync(cookieManager, RouteConfig.DouYin.UserInfo_Home + DouYinUID);
                _cookieContainer = new CookieContainer();
                if (WebCookies != null && WebCookies.Count > 0)
                {
                    foreach (var cookie in WebCookies)
                    {
                        var co = new System.Net.Cookie();
                        co.Name = cookie.Name;
                        co.Value = cookie.Value;
                        co.Domain = cookie.Domain;
                        _cookieContainer.Add(co);
                    }
                    string CacheUID = Utilities.RegularExpressionHelper.MatchString(WebCookies
                        .Find(o => o.Name.ToLower() == "odin_tt")
                        .Value, "\\w+(?<=sid_guard=(\\w+))");
                    this.ckDouYinUID = CacheUID;
                }
            }
            if ((RouteConfig.DouYin.UserInfo_Home + DouYinUID).Contains("user_info/") && e.Url.Contains("user_info/"))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        btnAccountCheck.Text = "检查账号状态";
                    }));
                }
                else
                {
                    btnAccountCheck.Text = "检查账号状态";
                }
                AccountCheck = true;
            }
        }

        /// <summary>
        /// Refreshes both counts off the UI thread. It submits the account state only when the
        /// video count is above zero and, as a string, equals the follower label text; for example
        /// 12 files against a label of "12".
        /// </summary>
        private void btnVideoFilesCount_Click(object sender, EventArgs e)
        {
            Thread _thread = new Thread(new ThreadStart(() =>
            {
                string ExistVideos = GetVideoFileCount();
                GetTxtFileLines();
                if (this.videoFileCount > 0 && this.videoFileCount.ToString() == this.FansCount)
                {
                    var note = AccountMatrixTaskService.Service.SyncAccountState(Id);
                    if (!string.IsNullOrEmpty(note))
                    {
                        MessageBox.Show(note);
                    }
                    // Marshals the success dialog onto the UI thread through Invoke. The note
                    // above is shown directly from the worker thread.
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("账户数据提交成功");
                    }));
                }
            }));
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// After the add or edit dialog returns OK, copies the stats and nickname from
        /// SingleLinkedObject into this card, with the same remark bracket rule as DisplayName.
        /// </summary>
        private void materialButton2_Click(object sender, EventArgs e)
        {
            using (var LinkedForm = new AddAccountDouYin(this.DouYinUID))
            {
                LinkedForm.ShowDialog();
                if (LinkedForm.DialogResult == DialogResult.OK)
                {
                    this.AwemeCount = SingleLinkedObject.AwemeCount;
                    this.FansCount = SingleLinkedObject.FansCount;
                    this.SupportCount = SingleLinkedObject.SupportCount;
                    if (string.IsNullOrEmpty(this.RemarkName))
                    {
                        this.txtAccountNickName.Text = SingleLinkedObject.AccountNickName;
                    }
                    else
                    {
                        this.txtAccountNickName.Text = SingleLinkedObject.AccountNickName + "[" + this.RemarkName + "]";
                    }

                }
            }
        }

        /// <summary>
        /// Copies every cookie whose domain contains douyin.com, including path and secure flag,
        /// into a new container, then renders the account home page with it. The ContinueWith
        /// continuation runs on the default task scheduler, not the UI thread.
        /// </summary>
        private void btnAccountView_ClickAsync(object sender, EventArgs e)
        {
            ClearWeb();
            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
            _cookieContainer = new CookieContainer();
            cookieManager.VisitAllCookiesAsync().ContinueWith(task =>
            {
                if (task.Status == TaskStatus.RanToCompletion && task.Result != null)
                {
                    foreach (var cookie in task.Result)
                    {
                        if (cookie.Domain.Contains("douyin.com"))
                        {
                            var co = new System.Net.Cookie();
                            co.Name = cookie.Name;
                            co.Value = cookie.Value;
                            co.Domain = cookie.Domain;
                            co.Path = cookie.Path;
                            co.Secure = cookie.Secure;
                            _cookieContainer.Add(co);
                        }
                    }
                    V2.Forms.Index.Instance.RenderChromiumPage(RouteConfig.DouYin.UserInfo_Home + DouYinUID, _cookieContainer);
                }
            });
        }

        /// <summary>
        /// Same capture start as updateAccountInfo_Click; this is the handler the designer wires to
        /// the "获取登录信息" button.
        /// </summary>
        private void materialButton2_Click_1(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ckDouYinUID))
            {
                webBrowser?.Dispose();
                webBrowser = new ChromiumWebBrowser(RouteConfig.DouYin.CaptureRoute);
                webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;

            }

        }

        /// <summary>
        /// Submits state only when both scans return non-empty text. A title file with no lines
        /// returns "0", which still passes this test.
        /// </summary>
        private void btnPublish_Click(object sender, EventArgs e)
        {
            Thread _thread = new Thread(() =>
            {
                string ExistVideos = GetVideoFileCount();
                string txtFileLines = GetTxtFileLines();
                if (!string.IsNullOrEmpty(ExistVideos) && !string.IsNullOrEmpty(txtFileLines))
                {
                    // Splits the "count_date" result, so "3_…" gives "3" and the date part.
                    // Neither value is passed on.
                    var ExistFile = ExistVideos.Split('_')[0].Trim();
                    var ExistFileLastWriteTime = ExistVideos.Split('_')[1].Trim();
                    var note = AccountMatrixTaskService.Service
                    .SubmitAccountState(AccountMatrixTaskService.LoginPhoneNumber, Id);
                }
            });
            _thread.IsBackground = true;
            _thread.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                webBrowser?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtAccountId = new MaterialSkin.Controls.MaterialLabel();
            this.txtAccountNickName = new MaterialSkin.Controls.MaterialLabel();
            this.pic_AccHeader = new System.Windows.Forms.PictureBox();
            this.btnWorks = new MaterialSkin.Controls.MaterialButton();
            this.btnZan = new MaterialSkin.Controls.MaterialButton();
            this.btnFans = new MaterialSkin.Controls.MaterialButton();
            this.btnVideoFilesCount = new MaterialSkin.Controls.MaterialButton();
            this.btnTitleFileCount = new MaterialSkin.Controls.MaterialButton();
            this.btnMusicFileCount = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.awemeQuery = new MaterialSkin.Controls.MaterialButton();
            this.updateAccountInfo = new MaterialSkin.Controls.MaterialButton();
            this.btnAccountCheck = new MaterialSkin.Controls.MaterialButton();
            this.btnDouYinUniqueId = new MaterialSkin.Controls.MaterialLabel();
            this.btnLastUploadTime = new MaterialSkin.Controls.MaterialButton();
            this.btnAccountView = new MaterialSkin.Controls.MaterialButton();
            this.materialButton2 = new MaterialSkin.Controls.MaterialButton();
            this.labRemarkName = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.Depth = 0;
            this.materialCard1.Controls.Add(this.materialButton2);
            this.materialCard1.Controls.Add(this.btnAccountView);
            this.materialCard1.Controls.Add(this.btnAccountCheck);
            this.materialCard1.Controls.Add(this.updateAccountInfo);
            this.materialCard1.Controls.Add(this.awemeQuery);
            this.materialCard1.Controls.Add(this.materialButton1);
            this.materialCard1.Controls.Add(this.btnLastUploadTime);
            this.materialCard1.Controls.Add(this.btnMusicFileCount);
            this.materialCard1.Controls.Add(this.btnTitleFileCount);
            this.materialCard1.Controls.Add(this.btnVideoFilesCount);
            this.materialCard1.Controls.Add(this.btnFans);
            this.materialCard1.Controls.Add(this.btnZan);
            this.materialCard1.Controls.Add(this.btnWorks);
            this.materialCard1.Controls.Add(this.panel1);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Top;
            this.materialCard1.Location = new System.Drawing.Point(3, 3);
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Size = new System.Drawing.Size(924, 104);
            this.materialCard1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtAccountId);
            this.panel1.Controls.Add(this.btnDouYinUniqueId);
            this.panel1.Controls.Add(this.labRemarkName);
            this.panel1.Controls.Add(this.txtAccountNickName);
            this.panel1.Controls.Add(this.pic_AccHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 104);
            this.panel1.TabIndex = 1;
            // 
            // pic_AccHeader
            // 
            this.pic_AccHeader.Location = new System.Drawing.Point(6, 10);
            this.pic_AccHeader.Name = "pic_AccHeader";
            this.pic_AccHeader.Size = new System.Drawing.Size(80, 80);
            this.pic_AccHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_AccHeader.TabIndex = 0;
            this.pic_AccHeader.TabStop = false;
            // 
            // txtAccountNickName
            // 
            this.txtAccountNickName.Depth = 0;
            this.txtAccountNickName.Location = new System.Drawing.Point(92, 8);
            this.txtAccountNickName.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccountNickName.Name = "txtAccountNickName";
            this.txtAccountNickName.Size = new System.Drawing.Size(200, 24);
            this.txtAccountNickName.TabIndex = 1;
            this.txtAccountNickName.Text = "昵称";
            // 
            // labRemarkName
            // 
            this.labRemarkName.Depth = 0;
            this.labRemarkName.Location = new System.Drawing.Point(92, 32);
            this.labRemarkName.MouseState = MaterialSkin.MouseState.HOVER;
            this.labRemarkName.Name = "labRemarkName";
            this.labRemarkName.Size = new System.Drawing.Size(200, 20);
            this.labRemarkName.TabIndex = 2;
            this.labRemarkName.Text = "备注";
            // 
            // btnDouYinUniqueId
            // 
            this.btnDouYinUniqueId.Depth = 0;
            this.btnDouYinUniqueId.Location = new System.Drawing.Point(92, 54);
            this.btnDouYinUniqueId.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDouYinUniqueId.Name = "btnDouYinUniqueId";
            this.btnDouYinUniqueId.Size = new System.Drawing.Size(200, 20);
            this.btnDouYinUniqueId.TabIndex = 3;
            this.btnDouYinUniqueId.Text = "抖音号";
            // 
            // txtAccountId
            // 
            this.txtAccountId.Depth = 0;
            this.txtAccountId.Location = new System.Drawing.Point(92, 76);
            this.txtAccountId.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccountId.Name = "txtAccountId";
            this.txtAccountId.Size = new System.Drawing.Size(200, 20);
            this.txtAccountId.TabIndex = 4;
            this.txtAccountId.Text = "账号ID";
            // 
            // btnWorks
            // 
            this.btnWorks.AutoSize = false;
            this.btnWorks.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnWorks.Depth = 0;
            this.btnWorks.Location = new System.Drawing.Point(306, 6);
            this.btnWorks.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWorks.Name = "btnWorks";
            this.btnWorks.Size = new System.Drawing.Size(110, 30);
            this.btnWorks.TabIndex = 2;
            this.btnWorks.Text = "0";
            this.btnWorks.UseVisualStyleBackColor = true;
            // 
            // btnZan
            // 
            this.btnZan.AutoSize = false;
            this.btnZan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnZan.Depth = 0;
            this.btnZan.Location = new System.Drawing.Point(306, 38);
            this.btnZan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnZan.Name = "btnZan";
            this.btnZan.Size = new System.Drawing.Size(110, 30);
            this.btnZan.TabIndex = 3;
            this.btnZan.Text = "0";
            this.btnZan.UseVisualStyleBackColor = true;
            // 
            // btnFans
            // 
            this.btnFans.AutoSize = false;
            this.btnFans.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnFans.Depth = 0;
            this.btnFans.Location = new System.Drawing.Point(306, 70);
            this.btnFans.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnFans.Name = "btnFans";
            this.btnFans.Size = new System.Drawing.Size(110, 30);
            this.btnFans.TabIndex = 4;
            this.btnFans.Text = "0";
            this.btnFans.UseVisualStyleBackColor = true;
            // 
            // btnVideoFilesCount
            // 
            this.btnVideoFilesCount.AutoSize = false;
            this.btnVideoFilesCount.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnVideoFilesCount.Depth = 0;
            this.btnVideoFilesCount.Location = new System.Drawing.Point(422, 6);
            this.btnVideoFilesCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnVideoFilesCount.Name = "btnVideoFilesCount";
            this.btnVideoFilesCount.Size = new System.Drawing.Size(180, 30);
            this.btnVideoFilesCount.TabIndex = 5;
            this.btnVideoFilesCount.Text = "已搬运视频数量：0 个";
            this.btnVideoFilesCount.UseVisualStyleBackColor = true;
            this.btnVideoFilesCount.Click += new System.EventHandler(this.btnVideoFilesCount_Click);
            // 
            // btnTitleFileCount
            // 
            this.btnTitleFileCount.AutoSize = false;
            this.btnTitleFileCount.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTitleFileCount.Depth = 0;
            this.btnTitleFileCount.Location = new System.Drawing.Point(422, 38);
            this.btnTitleFileCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTitleFileCount.Name = "btnTitleFileCount";
            this.btnTitleFileCount.Size = new System.Drawing.Size(180, 30);
            this.btnTitleFileCount.TabIndex = 6;
            this.btnTitleFileCount.Text = "视频标题数量：0 个";
            this.btnTitleFileCount.UseVisualStyleBackColor = true;
            // 
            // btnMusicFileCount
            // 
            this.btnMusicFileCount.AutoSize = false;
            this.btnMusicFileCount.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnMusicFileCount.Depth = 0;
            this.btnMusicFileCount.Location = new System.Drawing.Point(422, 70);
            this.btnMusicFileCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnMusicFileCount.Name = "btnMusicFileCount";
            this.btnMusicFileCount.Size = new System.Drawing.Size(180, 30);
            this.btnMusicFileCount.TabIndex = 7;
            this.btnMusicFileCount.Text = "音乐数量：0 个";
            this.btnMusicFileCount.UseVisualStyleBackColor = true;
            // 
            // btnLastUploadTime
            // 
            this.btnLastUploadTime.AutoSize = false;
            this.btnLastUploadTime.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnLastUploadTime.Depth = 0;
            this.btnLastUploadTime.Location = new System.Drawing.Point(608, 6);
            this.btnLastUploadTime.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnLastUploadTime.Name = "btnLastUploadTime";
            this.btnLastUploadTime.Size = new System.Drawing.Size(204, 30);
            this.btnLastUploadTime.TabIndex = 8;
            this.btnLastUploadTime.Text = "最近发布时间：";
            this.btnLastUploadTime.UseVisualStyleBackColor = true;
            // 
            // materialButton1
            // 
            this.materialButton1.AutoSize = false;
            this.materialButton1.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.materialButton1.Depth = 0;
            this.materialButton1.Location = new System.Drawing.Point(608, 38);
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 30);
            this.materialButton1.TabIndex = 9;
            this.materialButton1.Text = "账号详情";
            this.materialButton1.UseVisualStyleBackColor = true;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // awemeQuery
            // 
            this.awemeQuery.AutoSize = false;
            this.awemeQuery.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.awemeQuery.Depth = 0;
            this.awemeQuery.Location = new System.Drawing.Point(712, 38);
            this.awemeQuery.MouseState = MaterialSkin.MouseState.HOVER;
            this.awemeQuery.Name = "awemeQuery";
            this.awemeQuery.Size = new System.Drawing.Size(100, 30);
            this.awemeQuery.TabIndex = 10;
            this.awemeQuery.Text = "作品查询";
            this.awemeQuery.UseVisualStyleBackColor = true;
            this.awemeQuery.Click += new System.EventHandler(this.awemeQuery_Click);
            // 
            // updateAccountInfo
            // 
            this.updateAccountInfo.AutoSize = false;
            this.updateAccountInfo.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.updateAccountInfo.Depth = 0;
            this.updateAccountInfo.Location = new System.Drawing.Point(608, 70);
            this.updateAccountInfo.MouseState = MaterialSkin.MouseState.HOVER;
            this.updateAccountInfo.Name = "updateAccountInfo";
            this.updateAccountInfo.Size = new System.Drawing.Size(100, 30);
            this.updateAccountInfo.TabIndex = 11;
            this.updateAccountInfo.Text = "更新账号";
            this.updateAccountInfo.UseVisualStyleBackColor = true;
            this.updateAccountInfo.Click += new System.EventHandler(this.updateAccountInfo_Click);
            // 
            // btnAccountCheck
            // 
            this.btnAccountCheck.AutoSize = false;
            this.btnAccountCheck.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnAccountCheck.Depth = 0;
            this.btnAccountCheck.Location = new System.Drawing.Point(712, 70);
            this.btnAccountCheck.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountCheck.Name = "btnAccountCheck";
            this.btnAccountCheck.Size = new System.Drawing.Size(100, 30);
            this.btnAccountCheck.TabIndex = 12;
            this.btnAccountCheck.Text = "检查账号状态";
            this.btnAccountCheck.UseVisualStyleBackColor = true;
            this.btnAccountCheck.Click += new System.EventHandler(this.btnAccountCheck_Click);
            // 
            // btnAccountView
            // 
            this.btnAccountView.AutoSize = false;
            this.btnAccountView.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnAccountView.Depth = 0;
            this.btnAccountView.Location = new System.Drawing.Point(818, 6);
            this.btnAccountView.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountView.Name = "btnAccountView";
            this.btnAccountView.Size = new System.Drawing.Size(100, 30);
            this.btnAccountView.TabIndex = 13;
            this.btnAccountView.Text = "查看账号";
            this.btnAccountView.UseVisualStyleBackColor = true;
            this.btnAccountView.Click += new System.EventHandler(this.btnAccountView_ClickAsync);
            // 
            // materialButton2
            // 
            this.materialButton2.AutoSize = false;
            this.materialButton2.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.materialButton2.Depth = 0;
            this.materialButton2.Location = new System.Drawing.Point(818, 38);
            this.materialButton2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton2.Name = "materialButton2";
            this.materialButton2.Size = new System.Drawing.Size(100, 30);
            this.materialButton2.TabIndex = 14;
            this.materialButton2.Text = "获取登录信息";
            this.materialButton2.UseVisualStyleBackColor = true;
            this.materialButton2.Click += new System.EventHandler(this.materialButton2_Click_1);
            // 
            // AccountListTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.materialCard1);
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Size = new System.Drawing.Size(930, 110);
            this.Load += new System.EventHandler(this.AccountListTemplate_Load);
            this.materialCard1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private MaterialCard materialCard1;
        private Panel panel1;
        private MaterialLabel txtAccountId;
        private MaterialLabel txtAccountNickName;
        private PictureBox pic_AccHeader;
        private MaterialButton btnWorks;
        private MaterialButton btnZan;
        private MaterialButton btnFans;
        private MaterialButton btnVideoFilesCount;
        private MaterialButton btnTitleFileCount;
        private MaterialButton btnMusicFileCount;
        private MaterialButton materialButton1;
        private MaterialButton awemeQuery;
        private MaterialButton updateAccountInfo;
        private MaterialButton btnAccountCheck;
        private MaterialLabel btnDouYinUniqueId;
        private MaterialButton btnLastUploadTime;
        private MaterialButton btnAccountView;
        private MaterialButton materialButton2;
        private MaterialLabel labRemarkName;
    }
}
