/*
 * Lists the posts of the account whose uid the caller sets in douyinUid, and lets the user make
 * selected posts public, private or deleted. getAwemeSetData fetches a page of posts with the
 * account's stored cookie, keeps the paging cursor, and either appends to or replaces dataList.
 * LoadAwemeList redraws the grid from dataList. Each change action reads the selected row's post
 * id and text, falls back to a snapshot of dataList when the text is empty, and hands an API call
 * to BLLFactory.Instance.NewWork under a lock keyed by the account uid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewAutoSizeColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode;
using DataGridViewContentAlignment = System.Windows.Forms.DataGridViewContentAlignment;
using DataGridViewImageCell = System.Windows.Forms.DataGridViewImageCell;
using DataGridViewSelectionMode = System.Windows.Forms.DataGridViewSelectionMode;
using DataGridViewTriState = System.Windows.Forms.DataGridViewTriState;
using Keys = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;
using TikTokHelper.Models;
using TikTokHelper.MyForms.DOUYIN.DouyinApi;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class DouYinAwemeList : MetroFormBase
    {
        /// <summary>
        /// 抖音用户id
        /// </summary>
        public string douyinUid;
        /// <summary>
        /// 游标
        /// </summary>
        private string max_cursor;
        /// <summary>
        /// 储存作品信息
        /// </summary>
        private List<DouYinAweme> dataList = new List<DouYinAweme>();
        public DouYinAwemeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取awame列表数据
        /// </summary>
        /// <param name="status"></param>
        /// <param name="cursor">游标</param>
        private void getAwemeSetData(string status = "1", string cursor = "0")
        {
            // The account is looked up by uid on each call, so the latest stored cookie is used;
            // with no stored account nothing is fetched.
            var account = BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(this.douyinUid);
            if (account.IsNull()) { ToastNotice.ShowToast("请先登录该账号~", 4000); return; }

            // status picks which list is requested and cursor picks the page, starting at "0".
            DouYinResult douyin = DouyinApi.DouyinApi.DouYinPostList(account.cookie, cursor, status);

            // A failed call or an empty result leaves dataList and max_cursor unchanged and shows
            // the server message, or a login-expired text when there is none.
            if (douyin.stateCode != 1 || douyin.result.IsNull())
            {
                ToastNotice.ShowToast(douyin.message ?? "登录失效");
                return;
            }

            var json = douyin.result.ToJObj();
            // Saved so btnMore_Click can request the next page.
            max_cursor = json["max_cursor"].ObjToStr();

            // Status "10" replaces dataList with the returned page. Status "1" clears is_top on
            // each post and appends, so repeated paging grows the list. Any other status only
            // updates the cursor.
            if (status == "10")
            {
                dataList = json["aweme_list"].ObjToStr().JsonToListObj<DouYinAweme>();
            }
            else if (status == "1")
            {
                // 已取消全部的置顶内容
                var list = json["aweme_list"].ObjToStr().JsonToListObj<DouYinAweme>();
                list.ForEach(s => s.is_top = 0);

                dataList.AddRange(list); 
            }
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        private void LoadAwemeList()
        {
            // Unbinding DataSource first allows Rows.Clear and Rows.Add, which a data-bound grid
            // rejects.
            this.gvDouYinAwemeList.DataSource = null;
            gvDouYinAwemeList.Rows.Clear();
            // Pinned posts come first, then the newest by create_time; for example, a pinned older
            // post sorts above an unpinned newer one.
            dataList = dataList.OrderByDescending(s => s.is_top).ThenByDescending(s => s.create_time).ToList();
            dataList.ForEach(item =>
            {
                // Posts with more than 10000 plays are highlighted: 10001 plays is highlighted,
                // 10000 is not.
                var visibility = item.Statistics.PlayCount > 10000;

                // Values are added by position and must follow the designer column order. Each
                // post needs at least one cover URL and one play URL, because index 0 is read.
                gvDouYinAwemeList.Rows.Add(item.Video.Cover.UrlList[0], item.Video.PlayAddr.UrlList[0], item.statistics.comment_count.ObjToStr(), item.content, item.statistics.digg_count.ObjToStr(), item.Statistics.PlayCount, item.is_top.ObjToStr(), item.status.is_delete, item.status.is_private, item.aweme_id);
                if (visibility)
                {
                    DataGridViewRow row = gvDouYinAwemeList.Rows[gvDouYinAwemeList.Rows.Count - 1];
                    row.DefaultCellStyle.BackColor = Color.PaleTurquoise; //背景色 水蓝色
                    row.DefaultCellStyle.SelectionBackColor = Color.Gold; //选中时背景色 为金黄色
                }
            });
        }

        /// <summary>
        /// 对选中的内容执行操作
        /// </summary>
        private void btnExeAweme_Click(object sender, EventArgs e)
        {
            // The grid is redrawn from the current dataList, keeping the selected posts selected.
            // The status "10" fetch that follows replaces dataList without redrawing, and the
            // background work below snapshots that newer list.
            var selectedIds = gvDouYinAwemeList.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["col_id"].Value).ToList();
            LoadAwemeList();
            foreach (DataGridViewRow row in gvDouYinAwemeList.Rows) row.Selected = selectedIds.Contains(row.Cells["col_id"].Value);

            // 加载 取消置顶内容
            this.getAwemeSetData("10");

            int playCount = 0;
            // With neither action radio checked, the button only reports the summed play count of
            // the selected rows.
            if (!this.RadioVisibility.Checked && !this.RadioDel.Checked)
            {
                // ToList forces the Select to run, which is what adds each row's play count to
                // playCount before the toast; for example, rows with 120 and 30 plays give 150.
                IEnumerable<WhereItemModel<string, string>> list = gvDouYinAwemeList.SelectedRows.Cast<DataGridViewRow>().Select(c =>
                {
                    playCount = playCount + c.Cells["col_PlayCount"].Value.ObjToInt();
                    return new WhereItemModel<string, string>
                    {
                        whereField = c.Cells["col_id"].Value.ObjToStr(),
                        setField = c.Cells["col_desc"].Value.ObjToStr(),
                    };
                }).ToList();
                ToastNotice.ShowToast($"总播放量为{playCount}", 4000);
                return;
            }
            // After confirmation, the selected rows are processed on a background thread.
            // Visibility mode makes each post public and delete mode deletes it, with the radio
            // buttons re-read for each row.
            MsgHelper.AskYesNo("是否要执行操作？", () =>
            {
                ThreadHelper.RunBackgroundThread(() =>
                {
                    // The snapshot keeps the text fallback in the row handlers independent of
                    // later changes to dataList.
                    var list = dataList.ToArray();
                    foreach (var item in gvDouYinAwemeList.SelectedRows)
                    {
                        DataGridViewRow row = item as DataGridViewRow;
                        if (this.RadioVisibility.Checked)
                        {
                            // 公开模式
                            this.update_aweme_visibility(list, row, 1);
                            continue;
                        }
                        if (this.RadioDel.Checked)
                        {
                            //删除模式
                            this.delete_aweme(list, row);
                        }
                    }
                });
                return;
            });
        }

        private void DouYinAwemeList_Shown(object sender, EventArgs e)
        {
            // Visibility mode is the default, and the grid's blank new-row line is turned off so
            // selections contain only real posts.
            this.RadioVisibility.Checked = true;
            this.gvDouYinAwemeList.AllowUserToAddRows = false;


            // Turning TopMost off and on again re-applies it after the form is shown.
            if (this.TopMost == true)
            {
                this.TopMost = false;
                this.TopMost = true;
            }
        }

        // 查询更多内容
        private void btnMore_Click(object sender, EventArgs e)
        {
            // The default status "1" appends the next page at the saved cursor, then the grid is
            // redrawn from the whole list.
            this.getAwemeSetData(cursor: max_cursor);

            LoadAwemeList();
        }

        private void gvDouYinAwemeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnDelSeeSelf_Click(object sender, EventArgs e)
        {
            // Checks that the account is still stored, then makes each selected post private
            // (visibility 3). The final toast does not depend on the per-post outcomes, which show
            // their own toasts.
            var account = BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(this.douyinUid);

            if (account.IsNull()) { ToastNotice.ShowToast("账号未登录"); return; }

            var list = dataList.ToArray();
            var rowList = gvDouYinAwemeList.SelectedRows.Cast<DataGridViewRow>().ToArray();
            foreach (var item in rowList)
            {
                update_aweme_visibility(list, item, 3);
            }

            ToastNotice.ShowToast("批量设置仅自己可见成功", 4000);
            return;
        }

        private void is_del_Click(object sender, EventArgs e)
        {
            // Same flow as btnDelSeeSelf_Click, but each selected post is deleted.
            var account = BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(this.douyinUid);

            if (account.IsNull()) { ToastNotice.ShowToast("账号未登录"); return; }

            var list = dataList.ToArray();
            var rowList = gvDouYinAwemeList.SelectedRows.Cast<DataGridViewRow>().ToArray();
            foreach (var item in rowList)
            {
                delete_aweme(list, item);
            }

            ToastNotice.ShowToast("删除抖音数据成功", 4000);
            return;
        }

        private void is_private_Click(object sender, EventArgs e)
        {
            // Same as btnDelSeeSelf_Click: each selected post is set to visibility 3.
            var account = BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(this.douyinUid);

            if (account.IsNull()) { ToastNotice.ShowToast("账号未登录"); return; }

            var list = dataList.ToArray();
            var rowList = gvDouYinAwemeList.SelectedRows.Cast<DataGridViewRow>().ToArray();
            foreach (var item in rowList)
            {
                update_aweme_visibility(list, item, 3);
            }

            ToastNotice.ShowToast("批量设置仅自己可见成功", 4000);
            return;
        }

        private void gvDouYinAwemeList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click replaces the selection with the clicked row and opens AccountRightMenu
            // at the cursor, storing the grid in the menu's Tag. A header click (row -1) only
            // clears the selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //将光标定位到指定的位置上
                gvDouYinAwemeList.ClearSelection();
                if (e.RowIndex < 0) { return; }
                gvDouYinAwemeList.Rows[e.RowIndex].Selected = true;

                if (e.RowIndex > -1)
                {
                    this.AccountRightMenu.Show(Cursor.Position);
                    this.AccountRightMenu.Tag = gvDouYinAwemeList;
                }
            }
        }

        /// <summary>
        /// Maps visibility to the message text: 1 is public and 3 is private. Any other value keeps
        /// the public text, while the number itself is still sent to the API.
        /// </summary>
        private void update_aweme_visibility(DouYinAweme[] list, DataGridViewRow row, int visibility)
        {
            string visit = "公开";
            switch (visibility)
            {
                case 1:
                    visit = "公开";
                    break;
                case 3:
                    visit = "仅自己可见";
                    break;
                default:
                    break;
            }
            var awemeId = row.Cells["col_id"].Value.ObjToStr();
            var desc = row.Cells["col_desc"].Value.ObjToStr();
            // Rows without a post id are skipped. An empty text is filled from the matching post
            // in the snapshot, and a post missing from the snapshot is skipped.
            if (awemeId.IsNull()) { return; }
            if (desc.IsNull())
            {
                var item = list.FirstOrDefault(s => s.aweme_id == awemeId);
                if (item.IsNull()) { return; }
                desc = item.content;
            }
            // Copied into a local so the deferred func uses this uid even if douyinUid changes
            // later; the same value is the lock key passed to WorkLocalLock.
            string douyinId = this.douyinUid;

            var data = new WhereItemModel<string, dynamic>
            {
                whereField = this.douyinUid,
                setField = awemeId,
                func = (setField) =>
                {
                    // The cookie is fetched when func runs, so a cookie updated since the click is
                    // used. The func's argument is sent as the post id.
                    var douyin = DouyinApi.DouyinApi.DouYinUpdateAwemeVisibility(BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(douyinId)?.cookie, (string)setField, visibility);
                    if (douyin.stateCode != 1 || douyin.result.IsNull())
                    {
                        ToastNotice.ShowToast(douyin.message ?? "登录失效");
                        return douyin.message;
                    }
                    // The response's status_code goes to GetErrMsg; when that returns nothing, a
                    // success text naming the account and the post is built. The message is both
                    // shown and returned.
                    var result = douyin.result.ToJObj()["status_code"].Value<string>();
                    var err = this.GetErrMsg(result);
                    if (err.IsNull())
                    {
                        err = $"抖音账号_{douyinId}_视频标签_{desc}_设置{visit}成功";
                    }
                    ToastNotice.ShowToast(err, 4000);
                    return err;
                }
            };

            //访问锁定
            ThreadHelper.WorkLocalLock(() => BLLFactory.Instance.NewWork(data), douyinId);
        }

        /// <summary>
        /// Uses the same row checks and result handling as update_aweme_visibility, but calls the
        /// delete API instead.
        /// </summary>
        private void delete_aweme(DouYinAweme[] list, DataGridViewRow row)
        {
            var awemeId = row.Cells["col_id"].Value.ObjToStr();
            var desc = row.Cells["col_desc"].Value.ObjToStr();
            if (awemeId.IsNull()) { return; }
            if (desc.IsNull())
            {
                var item = list.FirstOrDefault(s => s.aweme_id == awemeId);
                if (item.IsNull()) { return; }
                desc = item.content;
            }
            string douyinId = this.douyinUid;
            var data = new WhereItemModel<string, dynamic>
            {
                whereField = this.douyinUid,
                setField = awemeId,
                func = (setField) =>
                {
                    // Unlike the captured douyinId, douyinUid here is read from the field when
                    // func runs.
                    var douyin = DouyinApi.DouyinApi.DouYinDeleteAweme(BLLFactory.Instance.MyAccountListBLL.GetAccountByUserId(douyinId)?.cookie, (string)setField, douyinUid);
                    if (douyin.stateCode != 1 || douyin.result.IsNull())
                    {
                        ToastNotice.ShowToast(douyin.message ?? "登录失效");
                        return douyin.message;
                    }
                    var result = douyin.result.ToJObj()["status_code"].Value<string>();
                    var err = this.GetErrMsg(result);
                    if (err.IsNull())
                    {
                        err = $"抖音账号_{douyinId}_视频标签_{desc}_删除成功";
                    }
                    ToastNotice.ShowToast(err, 4000);
                    return err;
                }
            };

            try
            {
                // When no uid is set, only a success toast is shown and no delete is requested.
                if (this.douyinUid.IsNull())
                {
                    ToastNotice.ShowToast("删除成功");
                    return;
                }
                ThreadHelper.WorkLocalLock(() => BLLFactory.Instance.NewWork(data), douyinId);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
