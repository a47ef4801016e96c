/*
 * Welcome page that holds the logged-in user, their balances and two article grids. Load reloads
 * the user, keeps a snapshot of the help rows, starts two background fetches that add help
 * articles and notices through Invoke, starts a 400 ms UI timer and routes message-box events into
 * the built-in browser. RefreshUserInfo is public and is called again by other forms, which redoes
 * the balance display. Other handlers copy codes or text to the clipboard and open the finance
 * forms.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Api.Helpers;
using TikTokHelper.Enitys;
using TikTokHelper.MyForms.UC;
using TikTokHelper.Utils;
using ONLINEMHANDTOOL.LoadDouYinTools;
using System.ComponentModel;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// 欢迎界面
    /// </summary>
    public partial class Welcome : UserControl
    {
        private BackgroundWorker keepWork = new BackgroundWorker();
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer keepWorkTimer = new System.Windows.Forms.Timer();

        public Welcome()
        {
            InitializeComponent();
        }

        private void Welcome_Load(object sender, EventArgs e)
        {
            RefreshUserInfo();

            datas_Source = new List<string>();

            foreach (var item in this.gridHelpList.Rows)
            {
                var datarow = item as DataGridViewRow;

                if (datarow != null)
                {
                    // The snapshot is taken before LoadArticle adds rows, so it holds only rows
                    // already in the grid, each as "set|first cell|second cell".
                    datas_Source.Add($"set|{datarow.Cells[0].Value.ObjToStr()}|{datarow.Cells[1].Value.ObjToStr()}");
                }
            }

            this.LoadArticle();

            this.keepWorkTimer.Interval = 400;
            this.keepWorkTimer.Tick += KeepWorkTimer_Tick;
            this.keepWorkTimer.Start();

            MessageBoxHelper.ListenMessageBoxEvent((hr) =>
            {
                // The event is acted on only when raised off the UI thread; a call already on the
                // UI thread does nothing.
                if (recommendWebbrowser1.InvokeRequired)
                {
                    recommendWebbrowser1.Invoke(new Action(() =>
                    {
                        recommendWebbrowser1.ActiveBrowserTab(hr, () =>
                        {
                            recommendWebbrowser1.ShowDialog();
                        });
                    }));
                }
            });
        }


        #region 文章加载
        private void LoadArticle()
        {
            // The two fetches run on their own threads and update their grids on the UI thread
            // through Invoke. Errors inside the try are swallowed, and an empty list changes
            // nothing.
            Task.Run(() =>
            {
                List<ArticleInfo> list = LoadDouYinTools.GetArticle();

                try
                {
                    if (list.Count > 0)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                foreach (var item in list)
                                {
                                    this.gridHelpList.Rows.Add(item.ArticleId, item.Title);
                                }

                                // The upgrade check runs only after help articles load and is not
                                // awaited, so the form keeps working while it runs.
                                this.SystemUpgradeArticle();
                            }));
                        }
                        else
                        {
                            foreach (var item in list)
                            {
                                this.gridHelpList.Rows.Add(item.ArticleId, item.Title);
                            }

                            this.SystemUpgradeArticle();
                        }
                    }
                }
                catch { }
            });

            Task.Run(() =>
            {
                List<ArticleInfo> list = LoadTools.GetArticle();

                try
                {
                    if (list.Count > 0)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                foreach (var item in list)
                                {
                                    this.gridNote.Rows.Add(item.ArticleId, item.Title);
                                }
                                SetMoneyVisbal();
                            }));
                        }
                        else
                        {
                            foreach (var item in list)
                            {
                                this.gridNote.Rows.Add(item.ArticleId, item.Title);
                            }

                            SetMoneyVisbal();
                        }
                    }
                }
                catch { }
            });
        }

        private void SystemUpgradeArticle()
        {
            string _ID =
              AppSetting.Instance.User_UpdateServerAddress;

            var list = LoadDouYinTools.GetArticle("20211021", _ID);

            if (list.Count > 0)
            {
                // The first article's Content goes to the downloader along with a callback that
                // exits the application. The upgrade panel is shown only when the call returns
                // true.
                if (UpgradeHelper.DownloadUpdateFiles(list.FirstOrDefault().Content, new Action(() =>
                {
                    Application.Exit();
                })))
                {
                    this.panel_Upgrade.Visible = true;
                }
            }
        }

        private void SetMoneyVisbal()
        {
            // panel_Upgrade is also set by SystemUpgradeArticle. The two fetches can finish in any
            // order, so whichever writes last decides its visibility.
            this.panel_Upgrade.Visible = this.gridNote.Rows.Cast<DataGridViewRow>().Any(o => o.Cells[this.dataGridViewTextBoxColumn2.Name].Value.ObjToStr().Contains("[到账时间]"));

            // Rounded to two decimals for display; for example 3.14159 shows as 3.14.
            this.txt_FAmount.Text = Math.Round(User.Money, 2).ToString();

            this.txt_WaitAmount.Text = Math.Round(User.WaterMoney, 2).ToString();

            this.btnWithdrawflow.Visible = true;
        }
        #endregion

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Up to five attempts. An exception waits 100 ms before retrying, while an empty reply
            // retries at once.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    string result = HttpHelp.Instance.FetchURL("https://code-server.example/douyin/getcode");

                    if (!string.IsNullOrEmpty(result))
                    {
                        // Strips surrounding quotes and spaces, so a reply of "\"AB12\"" copies
                        // AB12.
                        result = result.Trim('"', ' ');

                        if (!string.IsNullOrEmpty(result))
                        {
                            Clipboard.SetDataObject(result);
                            MessageBoxHelper.ShowMessageBoxWarring($"复制成功");
                            return;
                        }
                    }
                }
                catch { Thread.Sleep(100); continue; }
            }

            MessageBoxHelper.ShowMessageBoxWarring($"请求错误了，请重新试下吧亲");

        }

        /// <summary>
        /// 刷新用户信息
        /// </summary>
        public void RefreshUserInfo()
        {
            User = AppHelper.GetUserInfo();

            this.SetMoneyVisbal();
        }

        /// <summary>
        /// 获取推荐码
        /// </summary>
        public void RefCode()
        {
            if (User != null)
            {
                if (!string.IsNullOrEmpty(User.VipAccState))
                {
                    // The tile is shown when the lower-cased state contains an "a" anywhere. A
                    // null user or empty state leaves its visibility as it was.
                    if (User.VipAccState.ObjToStr().ToLower().Contains("a"))
                    {
                        this.metroTile1.Visible = true;
                    }
                    else
                    {
                        this.metroTile1.Visible = false;
                    }
                }
            }
        }

        private void metroTile1_Click(object sender, EventArgs e)
        {
            if (User != null)
            {
                if (!string.IsNullOrEmpty(User.VipAccState))
                {
                    if (User.VipAccState.ObjToStr().ToLower().Contains("a"))
                    {
                        var frm = new V2.Forms.Finance.MyRecommendCode();
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void txt_MyCode_Click(object sender, EventArgs e)
        {
            if (User != null)
            {
                if (!string.IsNullOrEmpty(User.Id))
                {
                    // Needs only a non-empty Id, unlike the tile, which also checks VipAccState.
                    var frm = new V2.Forms.Finance.MyRecommendCode();
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 抖音服务器
        /// </summary>
        private void KeepOnlineRquest()
        {
            string MacAddress = AppHelper.GetMacAddress();

            string _ID =
                AppSetting.Instance.User_KeepOnlineAddress;

            // The machine's MAC address is sent as the ID against the configured keep-online host.
            string req_url = $"http://{_ID}/User/KeepLogOn?ID={MacAddress}";

            timerCallbackKeepOnline(req_url);
        }

        private void KeepOnlineOk()
        {
            string MacAddress = AppHelper.GetMacAddress();

            string _ID =
                    AppSetting.Instance.User_KeepOnlineAddress;

            string req_url = $"http://{_ID}/User/KeepLogOn?ID=ok";

            timerCallbackKeepOnline(req_url);
        }

        private void btnWithdrawflow_Click(object sender, EventArgs e)
        {
            V2.Forms.Finance.WithdrawFlowForm msgForm = new V2.Forms.Finance.WithdrawFlowForm();
            msgForm.Show();
        }

        private void gridHelpList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex== this.col_title.Index && e.RowIndex>=0)
            {
                DataGridViewRow row = this.gridHelpList.Rows[e.RowIndex];

                string content = row.Cells[this.ArticleId.Name].Value.ObjToStr();

                // Copies the text after the first '|'; "x|y|z" gives "y". A value without '|'
                // makes the index fail.
                Clipboard.SetDataObject(content.Split('|')[1]);
               
                MessageBoxHelper.ShowMessageBoxWarring($"复制成功");
            }
        }

        private void gridNote_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.dataGridViewTextBoxColumn2.Index && e.RowIndex >= 0)
            {
                DataGridViewRow row = this.gridNote.Rows[e.RowIndex];

                string content = row.Cells[this.dataGridViewTextBoxColumn1.Name].Value.ObjToStr();

                // The notice's Content cell opens as a new tab titled 系统公告.
                recommendWebbrowser1.AddTabPage(
                    "系统公告", content
                    );

                return;
            }
        }
    }
}
