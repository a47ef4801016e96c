using CefSharp;
using CefSharp.WinForms;
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.CEF;
using TikTokHelper.FFmpeg;
using TikTokHelper.Properties;
using TikTokHelper.Tools;

namespace TikTokHelper.V2.Parts.AutoRecord
{
    public class RecordItem : BaseForm
    {
        private CefSharp.WinForms.ChromiumWebBrowser browser;

        public string VideoFolder;

        public int duration;

        private int offset_x;

        private int offset_y;

        private string video_size;

        public int RecordVideo;

        public const int WM_SYSCOMMAND = 274;

        public const int SC_MOVE = 61458;

        public Process gameplay;

        private bool EndTask;

        private bool CloseForm;

        private IContainer components;

        private Panel panel1;

        private Panel panel2;

        private MaterialLabel labRecordInfo;

        private MaterialButton btnAdd;

        private MaterialLabel labTips;

        private MaterialButton btnExtall;

        private MaterialButton btnStartRecord;

        private MaterialLabel labTime;

        private TableLayoutPanel tableLayoutPanel1;

        public int framerate { get; set; }

        public string resolution { get; set; }

        public int crf { get; set; }

        protected override void WndProc(ref Message m)
        {
            bool flag = m.Msg == 161 && base.Width == 700;
            if (flag)
            {
                MessageBox.Show("请在录制面板中移动窗口");
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        public RecordItem()
        {
            this.InitializeComponent();
        }

        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {
            e.Browser.MainFrame.ExecuteJavaScriptAsync("try{window.RecordManage.FullScreen();}catch{}");
        }

        private void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            e.Browser.MainFrame.ExecuteJavaScriptAsync("localStorage.setItem(" + "'LIVE_EXPECTED_PLAY_MODE'" + ", '')");
            e.Browser.MainFrame.ExecuteJavaScriptAsync("localStorage.setItem(" + "'LIVE_EXPECTED_QUALITY'" + ", '{\"sdk_key\":\"hd\",\"name\":\"超清\",\"level\":9,\"enable\":true,\"definition\":2}')");
            e.Browser.MainFrame.ExecuteJavaScriptAsync("localStorage.setItem('LIVE_BACKGROUND', 'origin')");
            e.Browser.MainFrame.ExecuteJavaScriptAsync("localStorage.setItem(" + "'HOT_COMMENT_TIP_SHOWED'" + ", '1')");
        }

        private void WebBrowser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            CefSharp.WinForms.ChromiumWebBrowser chromiumWebBrowser = sender as CefSharp.WinForms.ChromiumWebBrowser;
            string prefix = "localStorage.setItem(" + "'LIVE_PLAYER_INFO'" + ", '";
            int width = base.Width;
            int height = base.Height;
            string widthText = width.ToString();
            string text = ",\"height\":";
            chromiumWebBrowser.ExecuteScriptAsync(prefix + "[{\"device\":\"videoInput\",\"value\":{\"deviceId\":\"ad10fce8eb1da21b03bb34eb049c444d56943eebfb721c89e7ed041b80ff6c12\",\"groupId\":\"d01156fe3c0b7bc6a5ccf16198804510b0c743bfa2789763e242bf9714eb4df4\",\"mirror\":true,\"label\":\"02_工业相机1 (05ac:8407)\"}},{\"device\":\"audioInput\",\"value\":{\"deviceId\":\"default\",\"groupId\":\"\",\"mirror\":false,\"label\":\"默认\",\"name\":\"默认\",\"id\":\"default\"}},{\"device\":\"videoMode\",\"value\":{\"width\":" + widthText + text + height.ToString() + ",\"frameRate\":" + this.framerate.ToString() + "}}]" + "')");
        }

        private void RecordItem_VisibleChanged(object sender, EventArgs e)
        {
            bool visible = base.Visible;
            if (visible)
            {
                this.Record();
            }
        }

        private void vFFplay()
        {
            FFmpegInfo fFmpegInfo = new FFmpegInfo(this.video_size, this.offset_x, this.offset_y, this.framerate);
            FFmpegUtils.Start(fFmpegInfo, Path.Combine(this.VideoFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp4"));
        }

        private void RecordItem_Load(object sender, EventArgs e)
        {
            try
            {
                this.offset_x = this.framerate;
                this.offset_y = 100;
                this.video_size = "700x700";
                CefSharpSettings.SubprocessExitIfParentProcessClosed = true;
                this.browser = new CefSharp.WinForms.ChromiumWebBrowser("")
                {
                    Dock = DockStyle.Fill,
                    LifeSpanHandler = new CefLifeSpanHandler()
                };
                this.browser.FrameLoadStart += this.WebBrowser_FrameLoadStart;
                this.browser.FrameLoadEnd += this.WebBrowser_FrameLoadEnd;
                this.browser.FrameLoadEnd += this.FrameEndFunc;
                HttpServer httpServer = new HttpServer();
                httpServer.LoadFile("index", "V2.RecordModel.html", "V2.RecordModel.");
                httpServer.LoadResource("browser", "TikTokHelper.V2.RecordModel.browser.StartUp.js", "V2.RecordModel.browser.");
                httpServer.LoadResource("script-common-11__d4bce", "TikTokHelper.V2.RecordModel.browser.commonv3.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-01__d4bce", "TikTokHelper.V2.RecordModel.browser.common.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-02__d4bce", "TikTokHelper.V2.RecordModel.browser.common1.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-03__d4bce", "TikTokHelper.V2.RecordModel.browser.common2.js", "V2.RecordModel.");
                httpServer.LoadResource("common", "TikTokHelper.V2.RecordModel.browser.common.js", "V2.RecordModel.");
                httpServer.LoadResource("common_2;", "TikTokHelper.V2.RecordModel.browser.common2.js", "V2.RecordModel.");
                httpServer.LoadResource("common_3;", "TikTokHelper.V2.RecordModel.browser.common3.js", "V2.RecordModel.");
                httpServer.LoadResource("FrameworkVersion;", "TikTokHelper.V2.RecordModel.browser.FrameworkVersion.js", "V2.RecordModel.");
                httpServer.LoadResource("Recorder", "TikTokHelper.V2.RecordModel.browser.Recorder.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\lib\\common.js", "TikTokHelper.V2.RecordModel.browser.common.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\lib\\common_2.js", "TikTokHelper.V2.RecordModel.browser.common2.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\lib\\common_3.js", "TikTokHelper.V2.RecordModel.browser.common3.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\FrameworkVersion.js", "TikTokHelper.V2.RecordModel.browser.FrameworkVersion.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\MsgManager.js", "TikTokHelper.V2.RecordModel.browser.MsgMgr.js", "V2.RecordModel.");
                httpServer.LoadResource("ULiveWeb", "TikTokHelper.V2.RecordModel.browser.StartUp.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\lib\\ULiveWeb/StartUp.js", "TikTokHelper.V2.RecordModel.browser.StartUp.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\RecordModel.js", "TikTokHelper.V2.RecordModel.browser.RecordMgr.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\Recorder.js", "TikTokHelper.V2.RecordModel.browser.Recorder.js", "V2.RecordModel.");
                httpServer.LoadResource("script:\\\\source\\build\\development\\js\\RecordList.js", "TikTokHelper.V2.RecordModel.browser.RecordList.js", "V2.RecordModel.");
                httpServer.LoadResource("429655460:ULiveWeb/RecordModel/RecordModel.js", "TikTokHelper.V2.RecordModel.browser.RecordMgr.js", "V2.RecordModel.");
                httpServer.LoadResource("684837531:ULiveWeb/RecordModel/Recorder.js", "TikTokHelper.V2.RecordModel.browser.Recorder.js", "V2.RecordModel.");
                httpServer.LoadResource("61500:ULiveWeb/RecordModel/RecordList.js", "TikTokHelper.V2.RecordModel.browser.RecordList.js", "V2.RecordModel.");
                httpServer.LoadResource("⇶script-common-8.7f003589.js", "TikTokHelper.V2.RecordModel.browser.common.js", "V2.RecordModel.");
                httpServer.LoadResource("⇶script-lib-page-common.7a981e44.js", "TikTokHelper.V2.RecordModel.browser.script-lib-page-common.js", "V2.RecordModel.");
                httpServer.LoadResource("common", "TikTokHelper.V2.RecordModel.browser.common.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-01-bridge.9b26bf96.js", "TikTokHelper.V2.RecordModel.browser.script-common-01-bridge.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-08d34fd6.ae31bea4.js", "TikTokHelper.V2.RecordModel.browser.9b26bf96.js", "V2.RecordModel.");
                httpServer.LoadResource("script-common-055ddee7.8f28c4d3.js", "TikTokHelper.V2.RecordModel.browser.8f28c4d3.js", "V2.RecordModel.");
                httpServer.LoadResource("lib_vconsole_debug_entry_53b792c_300de50.cc67a91c.js", "TikTokHelper.V2.RecordModel.browser.lib_vconsole_debug_entry_53b792c_300de50.cc67a91c.js", "V2.RecordModel.");
                this.browser.LoadUrl("http://localhost:11011/index");
                this.browser.BrowserSettings = new BrowserSettings
                {
                    DefaultEncoding = "utf-8"
                };
                this.panel1.Controls.Add(this.browser);
                this.browser.BringToFront();
                this.panel1.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task Record()
        {
            await Task.Delay(TimeSpan.FromMilliseconds(250.0));
            try
            {
                string fileName = Path.Combine(this.VideoFolder, "抖音热点视频3.0.exe");
                // 播放程序启动后才记下，找不到它时关闭窗口不去结束它
                this.gameplay = Process.Start(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.panel1.Visible = true;
        }

        private void RecordItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool flag = 5 == this.RecordVideo;
            if (flag)
            {
                MessageBox.Show("视频录制完成");
                e.Cancel = true;
                base.Hide();
            }
            else
            {
                bool closeForm = this.CloseForm;
                if (closeForm)
                {
                    base.Close();
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("确定结束视频录制的任务?", "波波短视频助手", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    bool flag3 = dialogResult == DialogResult.OK;
                    if (flag3)
                    {
                        this.EndTask = true;
                        this.CloseForm = true;
                        bool flag4 = this.RecordVideo == 1 || this.RecordVideo == 2;
                        if (flag4)
                        {
                            bool flag5 = this.gameplay != null && !this.gameplay.HasExited;
                            if (flag5)
                            {
                                this.gameplay.Kill();
                            }
                        }

                        if (this.RecordVideo == 1)
                        {
                            FFmpegUtils.Stop();
                        }

                        if (this.RecordVideo == 2)
                        {
                            FFmpegUtils.Stop();
                        }

                        this.RecordVideo = 3;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.panel1.Visible = false;
        }

        private void btnExtall_Click(object sender, EventArgs e)
        {
            this.panel1.Visible = true;
            this.panel1.BringToFront();
        }

        private void RecordItem_Shown(object sender, EventArgs e)
        {
            CefSharp.WinForms.ChromiumWebBrowser chromiumWebBrowser = this.browser;
            bool flag = chromiumWebBrowser == null || !chromiumWebBrowser.IsBrowserInitialized;
            if (flag)
            {
                return;
            }
            string prefix = "localStorage.setItem(" + "'LIVE_PLAYER_INFO'" + ", '";
            int width = base.Width;
            int height = base.Height;
            string widthText = width.ToString();
            string text = ",\"height\":";
            chromiumWebBrowser.ExecuteScriptAsync(prefix + "[{\"device\":\"videoInput\",\"value\":{\"deviceId\":\"ad10fce8eb1da21b03bb34eb049c444d56943eebfb721c89e7ed041b80ff6c12\",\"groupId\":\"d01156fe3c0b7bc6a5ccf16198804510b0c743bfa2789763e242bf9714eb4df4\",\"mirror\":true,\"label\":\"02_工业相机1 (05ac:8407)\"}},{\"device\":\"audioInput\",\"value\":{\"deviceId\":\"default\",\"groupId\":\"\",\"mirror\":false,\"label\":\"默认\",\"name\":\"默认\",\"id\":\"default\"}},{\"device\":\"videoMode\",\"value\":{\"width\":" + widthText + text + height.ToString() + ",\"frameRate\":" + this.framerate.ToString() + "}}]" + "')");
        }

        private void btnStartRecord_ClickAsync(object sender, EventArgs e)
        {
            bool flag = !this.browser.IsBrowserInitialized || this.browser.IsLoading;
            if (flag)
            {
                MessageBox.Show("录制功能加载出错");
            }
            else
            {
                bool flag2 = this.RecordVideo == 0 || 2 == this.RecordVideo;
                if (flag2)
                {
                    this.RecordVideo = 1;
                    this.btnStartRecord.Icon = Resources.Pause;
                    this.vFFplay();
                }
                else
                {
                    bool flag3 = 1 == this.RecordVideo;
                    if (flag3)
                    {
                        this.RecordVideo = 2;
                        this.btnStartRecord.Icon = Resources.Start;
                        FFmpegUtils.Stop();
                    }
                    else
                    {
                        bool flag4 = 3 == this.RecordVideo;
                        if (flag4)
                        {
                            this.ExportRecord();
                        }
                        else
                        {
                            bool flag5 = 5 == this.RecordVideo;
                            if (flag5)
                            {
                                this.Close();
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labRecordInfo = new MaterialSkin.Controls.MaterialLabel();
            this.labTime = new MaterialSkin.Controls.MaterialLabel();
            this.labTips = new MaterialSkin.Controls.MaterialLabel();
            this.btnStartRecord = new MaterialSkin.Controls.MaterialButton();
            this.btnExtall = new MaterialSkin.Controls.MaterialButton();
            this.btnAdd = new MaterialSkin.Controls.MaterialButton();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 100);
            this.panel2.TabIndex = 1;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34f));
            this.tableLayoutPanel1.Controls.Add(this.labRecordInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTime, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTips, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnStartRecord, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnExtall, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.TabIndex = 0;
            this.labRecordInfo.AutoSize = true;
            this.labRecordInfo.Depth = 0;
            this.labRecordInfo.MouseState = MaterialSkin.MouseState.HOVER;
            this.labRecordInfo.Name = "labRecordInfo";
            this.labRecordInfo.TabIndex = 0;
            this.labRecordInfo.Text = "开始视频录制";
            this.labTime.AutoSize = true;
            this.labTime.Depth = 0;
            this.labTime.MouseState = MaterialSkin.MouseState.HOVER;
            this.labTime.Name = "labTime";
            this.labTime.TabIndex = 1;
            this.labTime.Text = "00:00:00";
            this.labTips.AutoSize = true;
            this.labTips.Depth = 0;
            this.labTips.MouseState = MaterialSkin.MouseState.HOVER;
            this.labTips.Name = "labTips";
            this.labTips.TabIndex = 2;
            this.btnStartRecord.Depth = 0;
            this.btnStartRecord.HighEmphasis = true;
            this.btnStartRecord.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStartRecord.Name = "btnStartRecord";
            this.btnStartRecord.TabIndex = 3;
            this.btnStartRecord.Text = "开始录制";
            this.btnStartRecord.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnStartRecord.UseVisualStyleBackColor = true;
            this.btnStartRecord.Click += new System.EventHandler(this.btnStartRecord_ClickAsync);
            this.btnExtall.Depth = 0;
            this.btnExtall.HighEmphasis = true;
            this.btnExtall.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnExtall.Name = "btnExtall";
            this.btnExtall.TabIndex = 4;
            this.btnExtall.Text = "播放视频";
            this.btnExtall.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnExtall.UseVisualStyleBackColor = true;
            this.btnExtall.Click += new System.EventHandler(this.btnExtall_Click);
            this.btnAdd.Depth = 0;
            this.btnAdd.HighEmphasis = true;
            this.btnAdd.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "缩小视图";
            this.btnAdd.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(700, 700);
            Controls.Add(this.panel1);
            Controls.Add(this.panel2);
            base.Name = "RecordItem";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordItem_FormClosing);
            base.Load += new System.EventHandler(this.RecordItem_Load);
            base.Shown += new System.EventHandler(this.RecordItem_Shown);
            base.VisibleChanged += new System.EventHandler(this.RecordItem_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private async Task ExportRecordAsync()
        {
            bool flag = this.labTime.Text == "00:00:00" || this.labTime.Text == "取消";
            if (flag)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                bool EndTask = this.EndTask;
                if (!EndTask)
                {
                    try
                    {
                        this.labRecordInfo.Text = "取消";
                        this.btnStartRecord.Icon = Resources.Play2;
                        this.browser.ExecuteScriptAsync("try{window.RecordManage.GetLastVideo();" + "}catch(e){}");
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ExportRecord()
        {
            _ = this.ExportRecordAsync();
        }

        private void UpdateRecordInfo()
        {
            switch (this.RecordVideo)
            {
                case 0:
                    this.labRecordInfo.Text = "开始视频录制";
                    break;
                case 1:
                    this.labRecordInfo.Text = "视频正在录制中，请勿最小化播放窗口";
                    break;
                case 2:
                    this.labRecordInfo.Text = "视频录制已暂停，请点击按钮来恢复录制";
                    break;
                case 3:
                    this.labRecordInfo.Text = "录制片刻后，自动导出已录制片段！";
                    break;
                case 4:
                    this.labRecordInfo.Text = "可以保存了";
                    break;
            }
        }
    }
}
