/*
 * A dashboard page showing account totals and three "top six" account lists. On Load it reads
 * every account once through DouYinModel. The account count shown is the size of that list, and
 * the other six figures come from DataCollectHelper.GetStatisc over the same list. The three lists
 * are rebuilt from this cached list whenever tableLayoutPanel11 becomes visible, and the column
 * widths are then derived from the fans grid. A static accessor hands out one shared instance and
 * replaces it after disposal.
 */
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.Dashboard
{
    public partial class Analysis : BaseControls
    {
        /// <summary>
        /// Shared by all callers of SingleInstance for the life of the process.
        /// </summary>
        private static Analysis _instance;
        /// <summary>
        /// A disposed control cannot be shown again, so a new one is built when the cached one is
        /// null or disposed. Otherwise the same object is returned, still holding the data from its
        /// first Load. The constructor is public, so other code can still create separate
        /// instances.
        /// </summary>
        public static Analysis SingleInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new Analysis();
            }

            return _instance;
        }

        public Analysis()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.Analysis_Load);
        }

        /// <summary>
        /// Runs once per instance, so reusing the singleton does not refresh the totals.
        /// </summary>
        private void Analysis_Load(object sender, EventArgs e)
        {
            LoadAccountData();
        }

        /// <summary>
        /// Filled only in LoadAccountData. The three list builders read it, so they depend on
        /// LoadAccountData having run first.
        /// </summary>
        List<DouYinAccount> DouyinAccountList;
        DouYinAccountStatis info;
        /// <summary>
        /// The account count is the length of the list itself, not a field of the statistics
        /// object.
        /// </summary>
        private void LoadAccountData()
        {
            DouyinAccountList = DouYinModel.SelectAllAccountList();
            info = DataCollectHelper.GetStatisc(DouyinAccountList);
            labAccountCount.Text = DouyinAccountList.Count.ToString();
            labVideoUploadCount.Text = info.VideoUploadCount.ToString();
            labAwemeCount.Text = info.AwemeCount.ToString();
            labFansCount.Text = info.FansCount.ToString();
            labGiveUpCount.Text = info.GiveUpCount.ToString();
            labTaskCount.Text = info.TaskCount.ToString();
            labTaskExecCount.Text = info.TaskExecCount.ToString();

        }

        /// <summary>
        /// Nothing happens when the panel is hidden. Each time it is shown, all three lists are
        /// cleared and refilled from the list read at Load, with no new query.
        /// </summary>
        private void tableLayoutPanel11_VisibleChanged(object sender, EventArgs e)
        {
            if (tableLayoutPanel11.Visible)
            {
                setFansList();
                setDiggList();
                setVideoList();
                ResizeGrid();
            }
        }

        /// <summary>
        /// Orders by FansCount, highest first, and keeps at most six rows: 8 accounts give 6 rows,
        /// 3 accounts give 3. OrderByDescending is stable, so accounts with equal counts keep their
        /// stored order. The cells are name, id, fans, digg count and following count.
        /// </summary>
        private void setFansList()
        {
            grid_FansList.Items.Clear();
            var list = DouyinAccountList.OrderByDescending(v => v.FansCount).Take(6).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                grid_FansList.Items.Add(new ListViewItem(new string[] {
                item.AccountName,
                item.AccountId,
                item.FansCount.ToString(),
                item.DiggCount.ToString(),
                item.FollowingCount.ToString()
                }));
            }
        }
        /// <summary>
        /// Same row layout as the fans list, ranked by DiggCount instead.
        /// </summary>
        private void setDiggList()
        {
            grid_favList.Items.Clear();
            var list = DouyinAccountList.OrderByDescending(v => v.DiggCount).Take(6).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                grid_favList.Items.Add(new ListViewItem(new string[] {
                item.AccountName,
                item.AccountId,
                item.FansCount.ToString(),
                item.DiggCount.ToString(),
                item.FollowingCount.ToString()
                }));
            }
        }

        /// <summary>
        /// Ranked by AwemeCount, with the same five cells as the other two lists.
        /// </summary>
        private void setVideoList()
        {
            grid_videoList.Items.Clear();
            var list = DouyinAccountList.OrderByDescending(v => v.AwemeCount).Take(6).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                grid_videoList.Items.Add(new ListViewItem(new string[] {
                item.AccountName,
                item.AccountId,
                item.FansCount.ToString(),
                item.DiggCount.ToString(),
                item.FollowingCount.ToString()
                }));
            }
        }

        /// <summary>
        /// Widths come from the fans grid's client width. At 405 pixels, columnHeader1 gets 400,
        /// and columnHeader2, 4, 5 and 6 each get a quarter of that, 100. The first assignment must
        /// stay first, because columnHeader2 is computed from columnHeader1.
        /// </summary>
        private void ResizeGrid()
        {
            columnHeader1.Width = grid_FansList.ClientRectangle.Width - 5;
            columnHeader2.Width = columnHeader1.Width / 4;
            columnHeader3.Width = columnHeader1.Width / 2;
            columnHeader4.Width = columnHeader2.Width;
            columnHeader5.Width = columnHeader2.Width;
            columnHeader6.Width = columnHeader2.Width;

        }

        /// <summary>
        /// Releases designer-created components before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private MaterialCard materialCard2;
        private MaterialLabel materialLabel1;
        private TableLayoutPanel tableLayoutPanel2;
        private MaterialLabel labAwemeCount;
        private MaterialCard materialCard1;
        private TableLayoutPanel tableLayoutPanel3;
        private MaterialLabel materialLabel3;
        private MaterialLabel labAccountCount;
        private MaterialCard materialCard3;
        private TableLayoutPanel tableLayoutPanel4;
        private MaterialLabel materialLabel5;
        private MaterialLabel labGiveUpCount;
        private MaterialCard materialCard4;
        private TableLayoutPanel tableLayoutPanel5;
        private MaterialLabel materialLabel7;
        private MaterialLabel labFansCount;
        private TableLayoutPanel tableLayoutPanel6;
        private MaterialCard materialCard8;
        private TableLayoutPanel tableLayoutPanel7;
        private MaterialDivider materialDivider1;
        private MaterialDivider materialDivider2;
        private TableLayoutPanel tableLayoutPanel8;
        private MaterialLabel materialLabel9;
        private MaterialLabel labTaskCount;
        private TableLayoutPanel tableLayoutPanel10;
        private MaterialLabel labVideoUploadCount;
        private MaterialLabel materialLabel14;
        private TableLayoutPanel tableLayoutPanel9;
        private MaterialLabel labTaskExecCount;
        private MaterialLabel materialLabel12;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        private MaterialCard materialCard7;
        private MaterialCard materialCard6;
        private MaterialCard materialCard5;
        private MaterialLabel materialLabel2;
        private TableLayoutPanel tableLayoutPanel15;
        private MaterialLabel materialLabel6;
        private TableLayoutPanel tableLayoutPanel14;
        private MaterialLabel materialLabel4;
        private TableLayoutPanel tableLayoutPanel13;
        private MaterialListView grid_videoList;
        private MaterialListView grid_favList;
        private MaterialListView grid_FansList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
    }
}
