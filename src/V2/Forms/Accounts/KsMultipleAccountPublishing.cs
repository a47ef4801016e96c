/*
 * Publishes one video to the creator site through an embedded browser, for each account in
 * DouYinAccount. Load opens the publish page and starts two timers: a ten-second watchdog that
 * reloads the page, and a sixty-second one that writes the success text into metroLabel1. When the
 * main frame finishes loading, its URL decides the next step: on the profile page PublishVideo
 * runs. PublishVideo loops over the accounts with random pauses and calls UploadFile for each one.
 * UploadFile drags the first item's file onto fixed coordinates and clicks. OnFormClosing checks
 * the label text to decide whether to warn before the window closes.
 */
using CefSharp;
using CefSharp.WinForms;
using MetroFramework;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Helpers;
using TikTokHelper.Utils;
using TikTokHelper.V2.Forms.Components;
using TikTokHelper.V2.Parts.DouYin;
using static System.Net.Mime.MediaTypeNames;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class KsMultipleAccountPublishing : BaseForm
    {
        private Dictionary<string, string> inputs;

        /// <summary>
        /// Account items shown by the caller; UploadFile always takes the file path from element 0,
        /// and PublishVideo walks the whole array.
        /// </summary>
        public MultipleAccounts_Item[] DouYinAccount { get; set; }

        /// <summary>
        /// Incremented once per account in PublishVideo, whether that account's attempt threw or
        /// not.
        /// </summary>
        public int pushCount;
        /// <summary>
        /// Pause between accounts, in seconds; it becomes a random wait in the range [pushInterval,
        /// pushInterval+1) seconds.
        /// </summary>
        public int pushInterval;
        /// <summary>
        /// Wait before each account, in seconds, randomised the same way as pushInterval.
        /// </summary>
        public int accountInterval;
        /// <summary>
        /// Extra data per account, indexed in step with DouYinAccount; when it is null, the single
        /// DouYinAccountExtend property is used for every account.
        /// </summary>
        public List<DouYinAccountExtend> douYinAccountExtendList { get; set; }
        private DouYinAccountExtend DouYinAccountExtend { get; set; }
        /// <summary>
        /// Static, so every instance of this form shares one flag; FrameLoadEnd sets it for any
        /// frame and nothing shown here resets it.
        /// </summary>
        private static bool IsWebLoadComplate { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel webPanel;

        public bool GetIsWebLoadComplate()
        {
            return KsMultipleAccountPublishing.IsWebLoadComplate;
        }

        public KsMultipleAccountPublishing()
        {
            InitializeComponent();
            this.FormClosing += this.MultipleAccountPublishing_FormClosing;
            this.MaximizeBox = false;
        }

        #region cefsharp

        public ChromiumWebBrowser WebBrowser = null;
        /// <summary>
        /// Any main-frame URL that contains this prefix sends FrameLoadEnd into PublishVideo
        /// instead of UploadFile.
        /// </summary>
        private string IsLoginUrl = "https://cp.kuaishou.com/profile"; //判断是否登录页面

        private async void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            KsMultipleAccountPublishing.log.Error("WebBrowser_FrameLoadEnd!" + "----" + e.Frame.Url + "----" + Environment.TickCount);
            KsMultipleAccountPublishing.IsWebLoadComplate = true;
            // Only main-frame loads set the label and route; child-frame loads do nothing except
            // set the static flag.
            if (e.Frame.IsMain)//事件触发完成
            {
                this.BeginInvoke(new Action(() => this.metroLabel1.Text = "页面正在加载。。。。。。"));
                // StartNew with an async lambda returns a Task<Task>. Awaiting it resumes as soon
                // as the lambda reaches its first await, not when the routing has finished.
                await Task.Factory.StartNew(async () =>
                {
                    await Task.Delay(1000);
                    // The order of checks matters: the upload and profile tests come before the
                    // catch-all test on the bare host, which also routes to UploadFile.
                    if (e.Frame.Url.Contains("chuangzuo/content/upload"))
                    {
                        this.UploadFile(WebBrowser);
                    }
                    else if (e.Frame.Url.Contains(this.IsLoginUrl))
                    {
                     
                        await this.PublishVideo();
                    }
                    else if (e.Frame.Url.Contains("cp.kuaishou.com/article/post/list"))
                    {
                        this.UploadFile(WebBrowser);
                    }
                    else if (e.Frame.Url.Contains("cp.kuaishou.com/article/manage/video"))
                    {
                        this.UploadFile(WebBrowser);
                    }
                    else if (e.Frame.Url.Contains("cp.kuaishou.com"))
                    {
                        this.UploadFile(WebBrowser);
                    }
                });
               
                // Holds this handler open for sixty more seconds after routing has started;
                // nothing runs after the wait.
                await Task.Delay(60000);
            }
        }

        public async void UploadFile(ChromiumWebBrowser browser)
        {
            KsMultipleAccountPublishing.log.Error("KsMultipleAccountPublishing: UploadFile开始！");

            KsMultipleAccountPublishing.log.Error("路径:" + this.WebBrowser.Address);

            // Picks the main frame when it is the only one, otherwise the frame returned by
            // GetFrame(null).
            IFrame upload = this.WebBrowser.GetBrowser().FrameCount == 1 ? this.WebBrowser.GetBrowser().MainFrame : this.WebBrowser.GetBrowser().GetFrame(null);
            await Task.Factory.StartNew(async () =>
            {
                // Address is checked again on the worker, so a call made on any other page ends
                // without sending drag or click events.
                if (this.WebBrowser.Address.Contains("chuangzuo/content/upload"))
                {
                    await Task.Delay(1000);
                    double x1 = 105;
                    double y = 480;
                    // Marks the first item's drag label with status 3, the same value PublishVideo
                    // uses for an item that is still pushing.
                    this.DouYinAccount[0].dragFileLine.currentDragLableStatus = 3;


                    // Five drag-over events 100 ms apart step from (105,480) to (109,484); the
                    // click that follows lands at (110,485).
                    browser.GetBrowser().GetHost().DragTargetDragOver(this.DouYinAccount[0].dragFileLine.videoInfo.filePath, x1, y, DragOperationsMask.Link);
                    await Task.Delay(100);
                    browser.GetBrowser().GetHost().DragTargetDragOver(this.DouYinAccount[0].dragFileLine.videoInfo.filePath, x1 + 1, y + 1, DragOperationsMask.Link);
                    await Task.Delay(100);
                    browser.GetBrowser().GetHost().DragTargetDragOver(this.DouYinAccount[0].dragFileLine.videoInfo.filePath, x1 + 2, y + 2, DragOperationsMask.Link);
                    await Task.Delay(100);
                    browser.GetBrowser().GetHost().DragTargetDragOver(this.DouYinAccount[0].dragFileLine.videoInfo.filePath, x1 + 3, y + 3, DragOperationsMask.Link);
                    await Task.Delay(100);
                    browser.GetBrowser().GetHost().DragTargetDragOver(this.DouYinAccount[0].dragFileLine.videoInfo.filePath, x1 + 4, y + 4, DragOperationsMask.Link);
                    await Task.Delay(2000);
                    SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1 + 5, (int)y + 5, MouseButtonType.Left, false, 2, CefEventFlags.LeftMouseButton);
                    await Task.Delay(1000);

                    KsMultipleAccountPublishing.log.Error("快手：正在点击快手视频上传按钮");

                    // Paired with the press two lines above to make one click at (110,485).
                    SendMouseClickEvent(browser.GetBrowser().GetHost(), (int)x1 + 5, (int)y + 5, MouseButtonType.Left, true, 2, CefEventFlags.LeftMouseButton);
                    await Task.Delay(5000);
                    KsMultipleAccountPublishing.log.Error("点击开始投稿。");
                    // A press and release at (1656,817), far outside the drag area, five seconds
                    // after the upload click.
                    SendMouseClickEvent(browser.GetBrowser().GetHost(), 1651 + 5, (int)812 + 5, MouseButtonType.Left, false, 2, CefEventFlags.LeftMouseButton);
                    SendMouseClickEvent(browser.GetBrowser().GetHost(), 1651 + 5, (int)812 + 5, MouseButtonType.Left, true, 2, CefEventFlags.LeftMouseButton);

                }
            });
        }

        public void SendMouseClickEvent(IBrowserHost host, int x, int y, MouseButtonType mouseButtonType, bool mouseUp, int clickCount, CefEventFlags modifiers)
        {
            KsMultipleAccountPublishing.log.Error("KsMultipleAccountPublishing : KsMultipleAccountPublishing!" + x + " " + y);
            MouseEvent mouseEvent = new MouseEvent(x, y, modifiers);
            host.SendMouseClickEvent(mouseEvent, mouseButtonType, mouseUp, clickCount);
        }

        /// <summary>
        /// Opens Explorer with the first item's file selected at the start of every frame load.
        /// </summary>
        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            Process.Start("explorer.exe", "/select,\"" + this.DouYinAccount[0].dragFileLine.videoInfo.filePath + "\"");
        }

        /// <summary>
        /// CEF is initialised once per process, so the per-account cache folder is applied only to
        /// the first form that initialises it. The LOCK file in that folder is deleted first.
        /// </summary>
        private void InitBrower(string guid)
        {
            if (Cef.IsInitialized == false)
            {
                if (Directory.Exists(Consts.AppDataPath + "\\Cache\\" + guid))
                {
                    File.Delete(Consts.AppDataPath + "\\Cache\\" + guid + "\\LOCK");
                }
                BrowserSettings browserSetting = new BrowserSettings();//浏览器设置
                browserSetting.ApplicationCacheDisabled = true;
                browserSetting.FileAccessFromFileUrlsAllowed = false;
                browserSetting.CaretBrowsingDisabled = true;
                browserSetting.JavascriptCloseWindowsDisabled = false;
                var settings = new CefSettings
                {
                    BrowserSubprocessPath = "CefSharp.BrowserSubprocess.exe",
                    CachePath = Consts.AppDataPath + "\\Cache\\" + guid
                };
                Cef.Initialize(settings);
            }

            // The load handler is attached even when CEF was already initialised, so every form
            // instance routes its own page loads.
            this.WebBrowser.FrameLoadEnd += this.WebBrowser_FrameLoadEnd;
        }

        private void DisposeCefsharp()
        {
            // Shared by FormClosing and FormClosed, so the null-conditional and the reset to null
            // make the second call harmless.
            this.WebBrowser?.Dispose();
            this.WebBrowser = null;
            GC.SuppressFinalize(this);
            GC.Collect();
        }
        #endregion

        private void MultipleAccountPublishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DisposeCefsharp();
        }

        private async void MultipleAccountPublishing_Load(object sender, EventArgs e)
        {
            // Created and added to the panel before InitBrower, which dereferences WebBrowser.
            KsMultipleAccountPublishing.IsWebLoadComplate = false;
            this.WebBrowser = new ChromiumWebBrowser("https://cp.kuaishou.com/article/publish/video");
            this.webPanel.Controls.Add(this.WebBrowser);
            try
            {

                this.InitBrower(this.accGuid);
                this.WebBrowser.JsDialogHandler = new CustomJsDialogHandler();
            }
            catch(Exception ex)
            {
                KsMultipleAccountPublishing.log.Error(ex.Message);
            }

                            //10秒检测页面是否加载完成
            await Task.Factory.StartNew(async () =>
            {
                await Task.Delay(10000);
                if (KsMultipleAccountPublishing.IsWebLoadComplate == false)
                {
                    KsMultipleAccountPublishing.log.Error("页面加载失败！" + "网络异常或者请重新尝试");

                    this.WebBrowser.LoadUrl("https://cp.kuaishou.com/article/publish/video");
                }
            });
            // After sixty seconds the label gets the success text, and from then on OnFormClosing
            // lets the window close without a prompt.
            await Task.Factory.StartNew(async () =>
            {

                await Task.Delay(60000);
                this.BeginInvoke(new Action(() =>
                {
                    this.metroLabel1.Text = "发布成功。。。。。。";
                    if (metroStyleManager1 != null)
                    {
                        metroStyleManager1.Dispose();
                        metroStyleManager1 = null;
                    }
                }));
             
            });
        }

        /// <summary>
        /// Processes each account in turn: it marks the item as pushing, waits, uploads, updates
        /// the labels, then pauses before the next account. The outer await resumes at the inner
        /// lambda's first await, so the method returns true before the loop has finished.
        /// </summary>
        private async Task<bool> PublishVideo()
        {
            bool PushProgress = false;
            //展示推送进度
            Action pushResultAction = async () =>//推送失败之后会调用此方法在账户上显示信息
            {
                await Task.Factory.StartNew(async () =>
                {
                    for (int i = 0; i < DouYinAccount.Length; i++)
                    {
                        // Reads the item through Invoke so the array is accessed on the UI thread;
                        // an index past the end gives null.
                        MultipleAccounts_Item mai = (MultipleAccounts_Item)this.Invoke(new Func<MultipleAccounts_Item>(() =>
                        {
                            if (this.DouYinAccount != null && this.DouYinAccount.Length > 0 && this.DouYinAccount.Length > i)
                            {
                                return this.DouYinAccount[i];
                            }
                            else
                            {
                                return null;
                            }
                        }));
                        //推送中
                        if (mai.pushStatus == 0)
                        {
                            if (mai.dragFileLine.currentDragLableStatus == 1)
                            {
                                mai.dragFileLine.currentDragLableStatus = 3;
                            }
                            PushProgress = true;
                        }
                        else if (mai.pushStatus == 2)//推送失败
                        {
                            if (mai.dragFileLine.currentDragLableStatus == 1 || mai.dragFileLine.currentDragLableStatus == 3)
                            {
                                mai.dragFileLine.currentDragLableStatus = 2;
                            }
                        }
                    }
                });
            };

            await Task.Factory.StartNew(async () =>
            {
                for (int i = 0; i < DouYinAccount.Length; i++)
                {
                    int index = i;
                    KsMultipleAccountPublishing.log.Error("推送:index=" + index);
                    DouYinAccountExtend DouYinAccountExtend = null;
                    try
                    {
                        if (douYinAccountExtendList == null)
                        {
                            DouYinAccountExtend = this.DouYinAccountExtend;
                        }
                        else
                        {
                            DouYinAccountExtend = douYinAccountExtendList[index];
                        }
                        MultipleAccounts_Item douyinAccount = DouYinAccount[index];
                        // Status 0 means pushing; pushResultAction below reads it to set the label
                        // to 3.
                        douyinAccount.pushStatus = 0;

                        // Random.Next excludes its upper bound, so with accountInterval 3 the wait
                        // is 3000 to 3999 ms.
                        await Task.Delay(new Random().Next(accountInterval * 1000, (accountInterval + 1) * 1000));
                        await Task.Factory.StartNew(async () =>
                        {
                            KsMultipleAccountPublishing.log.Error("结束解锁:index===" + index);

                            // Each account starts the same UploadFile on the one shared browser,
                            // using the file of item 0.
                            this.UploadFile(WebBrowser);
                        });
                    }
                    catch (Exception ex)
                    {
                        KsMultipleAccountPublishing.log.Error(ex.Message);
                        DouYinAccount[index].pushStatus = 2;
                    }
                    pushCount ++;
                    pushResultAction();
                    // No pause after the last account: with 3 accounts, index 0 and index 1 wait
                    // and index 2 does not.
                    if ((index + 1) < DouYinAccount.Length)
                    {
                        await Task.Delay(new Random().Next(pushInterval * 1000, (pushInterval + 1) * 1000));
                    }
                }
            });
            return true;
        }

        private void MultipleAccountPublishing_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the browser only when no earlier handler has cancelled the close.
            if (e.Cancel == false)
            {
                this.DisposeCefsharp();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Once the label holds the success text, the method returns before base.OnFormClosing,
            // so FormClosing subscribers are not raised on that path.
            if (this.metroLabel1.Text.Contains("发布成功。。。。。。"))
            {
                return;
            }
            // Cancel keeps the window open; OK goes on to the base handler and the close proceeds.
            if (MetroMessageBox.Show(this, "文件尚未完成发布，关闭窗口后将会造成相关账号缺失内容发布！", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.webPanel = new System.Windows.Forms.Panel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroStyleManager1 = new MetroFramework.Components.MetroStyleManager();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.webPanel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(993, 508);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // webPanel
            // 
            this.webPanel.BackColor = System.Drawing.Color.White;
            this.webPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPanel.Location = new System.Drawing.Point(3, 3);
            this.webPanel.Name = "webPanel";
            this.webPanel.Size = new System.Drawing.Size(987, 502);
            this.webPanel.TabIndex = 12;
            // 
            // KsMultipleAccountPublishing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1361, 900);
            this.Controls.Add(this.tableLayoutPanel1);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Location = new System.Drawing.Point(18, 565);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(400, 23);
            this.metroLabel1.Text = "";
            this.Controls.Add(this.metroLabel1);
            this.Name = "KsMultipleAccountPublishing";
            this.Text = "发布作品";
            this.Load += new System.EventHandler(this.MultipleAccountPublishing_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleAccountPublishing_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
