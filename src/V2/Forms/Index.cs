/*
 * Main window. On load it creates the shared Aria2 instance, builds the tab pages, shows the tray
 * icon, sends a keep-online request on a background worker and starts the default Quartz
 * scheduler. The account tab hosts the shared Page_Account instance, while every other tab gets a
 * new page. Closing asks for confirmation, force-kills browser driver processes off the UI thread
 * and then exits the application. When shown, the window is moved back onto the primary screen if
 * it lies partly outside it.
 */
using CefSharp;
using CefSharp.WinForms;
using MaterialSkin.Controls;
using Microsoft.Win32;

using Quartz;
using Quartz.Impl;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Jobs;
using TikTokHelper.V2.Parts;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.Comments;
using TikTokHelper.V2.Parts.Posts;
using TikTokHelper.V2.Parts.SysConfig;
using TikTokHelper.V2.Parts.Dashboard;
using TikTokHelper.V2.Parts.AutoTask;
using TikTokHelper.V2.Parts.Tools.ToolboxParts;
using TikTokHelper.V2.Parts.Upgrades;
using TikTokHelper.V2.Runtimes;
using XFramework.Controls;
using XFramework.Helpers;

namespace TikTokHelper.V2.Forms
{
    public partial class Index : BaseForm
    {
        private System.ComponentModel.BackgroundWorker keepWorks;
        private System.Windows.Forms.Timer keepWorkTimer;
        private System.Windows.Forms.ContextMenu notifyiconMnu;
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialTabControl materialTabControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;

        public object TabPages { get; private set; }

        private static Index _instance;

        /// <summary>
        /// 当前主窗口，没有时新建
        /// </summary>
        public static Index Instance => (_instance == null || _instance.IsDisposed) ? new Index() : _instance;

        public Index()
        {
            InitializeComponent();
            _instance = this;
        }

        /// <summary>
        /// 回到登录窗口，关闭主窗口
        /// </summary>
        public void Redirect()
        {
            this.notifyIcon1.Visible = false;
            new User_Login().Show();
            this.BeginInvoke(new Action(this.Dispose));
        }

        /// <summary>
        /// Runs TasksExecute.ExecuteRequestOnline once on a pool thread so loading is not blocked.
        /// The completed handler is empty, so an exception from that call ends up only in the
        /// ignored Error of the completed event.
        /// </summary>
        private void KeepOnlineRquest()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(CheckServerKeepOnlineWorker);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((o, s) => { });
            worker.RunWorkerAsync();
        }

        private void Index_Load(object sender, EventArgs e)
        {
            #region aria
             AppConfig.Aria2 = new Aria2();
            #endregion

            this.ResetMaxSize();
            this.Text = $@"{Application.ProductName}-{Application.ProductVersion}";
            this.BuilderMenuTabpage(this.materialTabControl1);
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.ContextMenu = this.notifyiconMnu;
            KeepOnlineRquest();
            // 右下角任务通知，随主窗口关闭
            if (TikTokHelper.Common.WinFormHelper.LowerRightCornerIsOpen()) new NotificationPanel.LowerRightCorner().Show(this);

            #region XScheduler
            try
            {
                // Result waits on the UI thread for the scheduler task to finish.
                var scheduler = StdSchedulerFactory.GetDefaultScheduler().Result;

                // The cron expression fires at second 0 of every minute, with low priority, for
                // the job named JobTest.
                var trigger = TriggerBuilder.Create()
                                 .WithPriority(TriggerPriority.Low)
                                 .WithIdentity("Triggers")
                                 .WithCronSchedule("0 0/1 * * * ?")
                                 .ForJob(nameof(JobTest))
                                 .StartNow()
                                 .Build();
                scheduler.ScheduleJob(JobBuilder.Create<JobTest>().WithIdentity(nameof(JobTest)).Build(), trigger);
                // Any exception in this block is discarded, so loading goes on even if the
                // scheduler cannot start.
                scheduler.Start();



            }
            catch (Exception ex)
            {

           
            }
            #endregion
        }

        /// <summary>
        /// Adds tabs in a fixed order: accounts, post analysis, comments, tasks, statistics,
        /// upgrades only for role supermanag, then settings. Captions come from AppConfig, while
        /// the Name values stay fixed.
        /// </summary>
        private void BuilderMenuTabpage(MaterialSkin.Controls.MaterialTabControl tabPages)
        {


            #region 账号管理
            var tab = new System.Windows.Forms.TabPage(AppConfig.TabName01) { Name = "TabName01", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            // Creating the singleton here runs its category queries before the next tab is built.
            tab.Controls.Add(Page_Account.SingleInstance());
            #endregion

            #region 快手账号
            tab = new System.Windows.Forms.TabPage("快手账号") { Name = "TabNameKs", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            ksPage_Account.SingleInstance().Dock = System.Windows.Forms.DockStyle.Fill;
            tab.Controls.Add(ksPage_Account.SingleInstance());
            #endregion

            #region 视频号账号
            tab = new System.Windows.Forms.TabPage("视频号账号") { Name = "TabNameWx", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            wxPage_Account.SingleInstance().Dock = System.Windows.Forms.DockStyle.Fill;
            tab.Controls.Add(wxPage_Account.SingleInstance());
            #endregion

            #region 矩阵管理
            tab = new System.Windows.Forms.TabPage("矩阵管理") { Name = "TabNameMatrix", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            Matrix.SingleInstance().Dock = System.Windows.Forms.DockStyle.Fill;
            tab.Controls.Add(Matrix.SingleInstance());
            #endregion

            #region 作品分析
            tab = new System.Windows.Forms.TabPage(AppConfig.TabName02) { Name = "TabName02", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            tab.Controls.Add(new Page_Post());
            #endregion

            #region 作品评论
            tab = new System.Windows.Forms.TabPage(AppConfig.TabName07) { Name = "TabName07", Padding = new System.Windows.Forms.Padding(0) };
            tabPages.TabPages.Add(tab);
            tab.Controls.Add(new Page_Comment());
            #endregion

            #region 任务管理
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName04) { Name = "TabName04", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new TaskIndex());
            }

            #endregion

            #region 数据统计
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName05) { Name = "TabName05", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new Analysis());
            }
            #endregion

            #region 工具箱
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName09) { Name = "TabName09", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var toolPanel = new System.Windows.Forms.Panel { Name = "toolboxContent", Dock = System.Windows.Forms.DockStyle.Fill };
                var toolboxMenu = new ToolboxMenu { Name = "toolboxMenu", Dock = System.Windows.Forms.DockStyle.Left, Width = 220 };
                tab.Controls.Add(toolPanel);
                tab.Controls.Add(toolboxMenu);
                // 按类型名创建工具（打开过的保留），尚未编入程序的工具点击后不显示；取色器是全屏窗体，取到的颜色显示在右侧
                var tools = new[] { "Tool_BgMusic|自动加背景音乐", "Tool_ChangeHighDefinition|改善画质", "Tool_FormatConversion|视频格式转换", "ColorPicker|屏幕取色",
                    "Tool_DeepDeDuplication|深度去重", "Tool_VideoRepair|字幕添加与提取", "Tool_WatermarkRemoval|去除水印", "Tool_AliTTS|阿里云语音合成" };
                var opened = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.Control>();
                foreach (var tool in tools)
                {
                    var item = new ToolboxMenuItem { ItemKey = tool.Split('|')[0], ItemText = tool.Split('|')[1], Width = 200 };
                    item.ItemClick = () =>
                    {
                        var type = typeof(ToolboxMenu).Assembly.GetType(typeof(ToolboxMenu).Namespace + "." + item.ItemKey);
                        System.Windows.Forms.Control control;
                        if (type == typeof(ColorPicker))
                        {
                            using (var picker = new ColorPicker())
                            {
                                if (picker.ShowDialog(this) != DialogResult.OK || !picker.Color.HasValue) return;
                                var c = picker.Color.Value;
                                control = new System.Windows.Forms.Label { Name = "pickedColor", Dock = System.Windows.Forms.DockStyle.Top, BackColor = c, Text = $"#{c.R:X2}{c.G:X2}{c.B:X2}" };
                            }
                        }
                        else if (!opened.TryGetValue(item.ItemKey, out control))
                        {
                            if (type == null) return;
                            control = (System.Windows.Forms.Control)Activator.CreateInstance(type);
                            control.Dock = System.Windows.Forms.DockStyle.Fill;
                            opened[item.ItemKey] = control;
                        }
                        toolboxMenu.ToolboxMenuItems.ForEach(m => m.IsSelected = m == item);
                        toolPanel.Controls.Clear();
                        toolPanel.Controls.Add(control);
                    };
                    toolboxMenu.AddMenuItem(item);
                }
            }
            #endregion

            #region 热门模板
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName11) { Name = "TabName11", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var hotTemplate = new TikTokHelper.V2.Parts.Video.VideoHotTemplate_Index();
                hotTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(hotTemplate);
            }
            #endregion

            #region 文案转视频
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabNameRecordList) { Name = "TabNameRecordList", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var recordList = TikTokHelper.V2.Parts.AutoRecord.RecordList.SingleInstance();
                recordList.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(recordList);
            }
            #endregion

            #region 图片转视频
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName10) { Name = "TabName10", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var imageToVideo = new TikTokHelper.V2.Parts.Video.ImageToVideo();
                imageToVideo.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(imageToVideo);
            }
            #endregion

            #region 视频合成
            {
                tab = new System.Windows.Forms.TabPage("视频合成") { Name = "VideoSynthesis", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var videoSynthesis = new TikTokHelper.V2.Parts.Video.VideoSynthesis();
                videoSynthesis.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(videoSynthesis);
            }
            #endregion

            #region 绿幕合成
            {
                tab = new System.Windows.Forms.TabPage("绿幕合成") { Name = "VideoGreenScreenSynthesis", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var greenScreen = new TikTokHelper.V2.Parts.Video.VideoGreenScreenSynthesis();
                greenScreen.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(greenScreen);
            }
            #endregion

            #region 团购平台、AI绘图、本地服务媒介
            {
                tab = new System.Windows.Forms.TabPage("团购平台") { Name = "GroupPurchase", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                var groupPurchase = TikTokHelper.V2.Parts.GroupPurchase.GroupPurchase_Web.SingleInstance();
                groupPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
                tab.Controls.Add(groupPurchase);
                tab = new System.Windows.Forms.TabPage("AI绘图") { Name = "AiIndex", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new TikTokHelper.V2.Parts.AI.AiIndex { Dock = System.Windows.Forms.DockStyle.Fill });
                tab = new System.Windows.Forms.TabPage("本地服务媒介") { Name = "Service_Index", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(TikTokHelper.V2.Parts.RegionalLife.ServiceProvider.Service_Index.SingleInstance());
            }
            #endregion

            #region 升级管理
            if (AppConfig.RoleCode == "supermanag")
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName06) { Name = "TabName06" };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new Page_Upgrade());
            }

            #endregion

            #region 个人中心
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName20) { Name = "TabName20", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new TikTokHelper.V2.Parts.Personal.PersonalIndex { Dock = System.Windows.Forms.DockStyle.Fill });
            }
            #endregion

            #region 使用教程
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName21) { Name = "TabName21", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new TikTokHelper.V2.Parts.Personal.TeachMain { Dock = System.Windows.Forms.DockStyle.Fill });
            }
            #endregion

            #region 系统设置
            {
                tab = new System.Windows.Forms.TabPage(AppConfig.TabName08) { Name = "TabName08", Padding = new System.Windows.Forms.Padding(0) };
                tabPages.TabPages.Add(tab);
                tab.Controls.Add(new SysConfigIndex());
            }

            #endregion

            tabPages.ImageList = imageList1;
            // Every tab gets icon 0, and then the first tab switches to icon 5.
            foreach (System.Windows.Forms.TabPage TabPage in tabPages.TabPages)
            {
                TabPage.ImageIndex = 0;
            }
            tabPages.TabPages[0].ImageIndex = 5;
        }

        #region 退出Chrome驱动
        private void Index_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Confirm
            // The prompt runs only when event arguments are present; answering No cancels the
            // close.
            if (e != null)
            {
                var result = MessageBoxEx.Show(this, $"您确认退出{Application.ProductName}工具嘛！", "友情提示！", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // On Yes, the close is cancelled and the form is made invisible through Opacity
                    // while a centred loading indicator appears. The drivers are killed on a worker
                    // task, and only after that is the UI restored on its own thread, this handler
                    // unhooked so the exit does not ask again, and Application.Exit called.
                    e.Cancel = true;
                    this.Opacity = 0;

                    EFHelps.StartLoading(this, position: EFHelps.StartLoadingPosition.CenterScreen);

                    Task.Run(() =>
                    {
                        this.KillProcess();
                    }).ContinueWith(_ =>
                    {
                        this.InvokeIfRequired(c =>
                        {
                            c.Opacity = 1;
                            c.Invalidate();
                            c.Refresh();
                            EFHelps.CloseLoading(c);
                            c.FormClosing -= c.Index_FormClosing;
                        });
                        Application.Exit();
                    });

                }
                else
                {
                    e.Cancel = true;
                }
            }
            #endregion
        }

        private void Index_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hidden before disposal so the icon leaves the notification area at once.
            this.notifyIcon1.Visible = false;
            this.notifyIcon1.Dispose();
        }

        /// <summary>
        /// 退出应用脚本
        /// </summary>
        private void KillProcess()
        {
            // Both taskkill calls use /F with an image name, so every chromedriver.exe and
            // msedgedriver.exe process ends; each CommonTask is disposed after it runs.
            CommonTask chromeDriverProcess = new CommonTask(@"chromedriver.exe", @"taskkill.exe","/F", "/Im chromedriver.exe");
            using (chromeDriverProcess)
            {
                
                chromeDriverProcess.Execute();
            }
            CommonTask edgeDriverProcess = new CommonTask(@"msedgedriver.exe", @"taskkill.exe","/F", "/Im msedgedriver.exe");
            using (edgeDriverProcess)
            {
                
                edgeDriverProcess.Execute();
            }
        }

        /// <summary>
        /// 退出应用时候删除temp目录
        /// </summary>
        private void DeleteTempFiles()
        {
            // Sends the DeleteTempFiles script with the clear argument, the same command the
            // scheduled job runs.
            CommonTask commonTask = new CommonTask(@"TikTokUser_stderr.txt", @"Cmd\DeleteTempFiles.cmd", "clear");
            using (commonTask)
            {
                commonTask.Execute();
            }
        }

        #endregion
        private void Index_Shown(object sender, EventArgs e)
        {
            this.ShowFormInDesktop();
        }
        private void CheckServerKeepOnlineWorker(object sender, DoWorkEventArgs e)
        {
            TasksExecute.ExecuteRequestOnline();
        }

        private void Index_SizeChanged(object sender, EventArgs e)
        {
        }

        private void ShowFormInDesktop()
        {
            // Does nothing when VisibleInScreen reports true; otherwise each axis is clamped to
            // the primary screen.
            if (this.VisibleInScreen())
            {
                //当然在屏幕,不用人工干预
                return;
            }

            // A negative Left is raised by its own size to 0. Past the right edge the form is
            // aligned to that edge: a 1000-wide form at Left 1200 on a 1920-wide screen moves to
            // 920.
            if (this.Left < 0)
            {
                this.Left += Math.Abs(this.Left);
            }
            else if (this.Left + this.Width > Screen.PrimaryScreen.Bounds.Width)
            {
                this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
            }

            // Top is clamped the same way: a negative value becomes 0, and a bottom edge past the
            // screen height is set exactly on it.
            if (this.Top < 0)
            {
                this.Top = 0;
            }
            else if (this.Top + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height;
            }
        }

        private void Index_VisibleChanged(object sender, EventArgs e)
        {
            
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
            // Only calls Show, so WindowState is left as it was.
            this.Show();
        }
    }
}
