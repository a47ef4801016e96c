/*
 * Manages the account grid on the account page. It loads accounts from MyAccountListBLL into dv1
 * and lets the user assign categories and video folders to the selected rows, start batch
 * publishing, add accounts by cookie or by QR scan, and delete accounts. Row handlers find each
 * row's account in AccountList by the id held in the first cell, so that list and the grid must
 * describe the same accounts. Right-clicking a row stores its account in the context menu's Tag,
 * and the menu items for the post list and the schedule settings read it from there.
 */
using MetroFramework.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;
using TikTokHelper.Models;
using TikTokHelper.MyForms.DOUYIN.DouyinApi;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class AccountSetting : MetroControlBase
    {
        /// <summary>
        /// In-memory accounts that the row handlers search by id. It is reassigned from the
        /// non-deleted accounts after a successful delete.
        /// </summary>
        List<Enitys.DouYinAccount> AccountList;

        public ListBox LogBox { get { return litbox_Log; } }

        public AccountSetting()
        {
            InitializeComponent();
        }

        private void AccountSetting_Load(object sender, EventArgs e)
        {
            LoadAccountListData();
        }

        /// <summary>
        /// 加载账号列表
        /// </summary>
        public void LoadAccountListData()
        {
            // GetAccountListBy is called with no arguments here, and its result replaces the
            // grid's data source on every call, so calling this method again fully refreshes the
            // rows.
            var list = BLLFactory.Instance.MyAccountListBLL.GetAccountListBy();

            // When IsNull reports no accounts, the grid is unbound and a toast asks the user to
            // register one.
            if (list.IsNull())
            {
                ToastNotice.ShowToastOnTopOf(this.FindForm(), "你没有账号，快注册一个账号吧～");
                dv1.DataSource = null;
                return;
            }
            // Only the designer-defined columns are shown, because the handlers read those columns
            // by name (col_Id, col_category) or by position.
            dv1.AutoGenerateColumns = false;

            // ToList binds a new list built from the result, and ClearSelection then leaves no row
            // selected, so selection-based actions start empty.
            dv1.DataSource = list.ToList();
            AccountList = list.ToList();
            dv1.ClearSelection();
        }

        private void Dv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnCategory_Click(object sender, EventArgs e)
        {
            // A category must be chosen first. Each selected row then shows it in cell 5, and the
            // matching account's tagName gets the same text in memory only; btnUpdate_Click is
            // what writes categories to the work_domain field.
            if (cbbCategory.SelectedItem.Null()) { ToastNotice.ShowToastOnTopOf(this.FindForm(), "请选择要分配的分类"); return; }
            foreach (DataGridViewRow item in dv1.SelectedRows)
            {
                item.Cells[5].Value = cbbCategory.SelectedItem as string;
                AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value).tagName = item.Cells[5].Value.ObjToStr();
            }
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            // Passed to AutoPublish along with the selected accounts; the value is fixed here
            // rather than read from the UI.
            int countVideoDay = 60;
            var list = new List<Enitys.DouYinAccount>();
            foreach (DataGridViewRow item in dv1.SelectedRows)
            {
                // Cell 0 holds the account id as an int, and the order of the selected rows
                // decides the order of the list handed to AutoPublish.
                list.Add(AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value));
            }
            AutoPublish auto = new AutoPublish(list, countVideoDay);
            ToastNotice.ShowToast($"对选中的{auto.accountList.Count}个账号投稿", 4000);
            // DoWork runs on a background thread so the UI stays responsive; the toast above
            // reports how many accounts AutoPublish received.
            ThreadHelper.RunBackgroundThread(auto.DoWork);
        }

        /// <summary>
        /// 添加 Cookie 登录
        /// </summary>
        private void btn_AddCookieAccount_Click(object sender, EventArgs e)
        {
            // Opens the cookie entry form inside the MDI host. The grid is not reloaded
            // afterwards, so the refresh button is needed to see a new account.
            Form frm = new Cookie_Input();
            MyFormToMdiHelper1.ShowMyFormToMdi(frm);
        }

        private void btn_RefList_Click(object sender, EventArgs e)
        {
            LoadAccountListData();
        }

        //行鼠标按下事件
        private void dv1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any exception while resolving the row is swallowed so a click never fails. When no
            // account matches the row id, an empty DouYinAccount is stored instead of null, and
            // the menu handlers read it with null-safe access.
            try
            {
                //容错处理
                if (dv1.CurrentRow is not DataGridViewRow row)
                {
                    return;
                }
                //获取选中的账号
                this.AccountListRightMenu.Tag = this.AccountList.Find(c => c.id == row.Cells["col_Id"].Value.ObjToInt()) ?? new Enitys.DouYinAccount();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 抖音作品内容查询
        /// </summary>
        private void awemeQuery_Click(object sender, EventArgs e)
        {
            // The uid comes from the account stored in the menu Tag by dv1_CellMouseDown; it is
            // null if no row has been clicked yet.
            Form form = new DouYinAwemeList()
            {
                douyinUid = (this.AccountListRightMenu.Tag as Enitys.DouYinAccount)?.douyinUid
            };
            MyFormToMdiHelper1.ShowMyFormToMdi(form);
        }

        /// <summary>
        /// 扫码添加账号
        /// </summary>
        private void ScanAddDouyinAccount_Click(object sender, EventArgs e)
        {
            var pageDouyinQrcodeLogin = new DouYinWebAccount { SenderControl = this };
            // ShowDialog blocks until the QR login window closes, so the count read next includes
            // any account added there.
            pageDouyinQrcodeLogin.ShowDialog();

            // 更新窗体左下角账号总数
            var count = BLLFactory.Instance.MyAccountListBLL.GetAccountCount();
            // The count is written to the label on the shared Form_MyAccountInfo instance, not to
            // this control.
            Form_MyAccountInfo.Instance.txt_AccountLen.Text = $"总抖音号：{count}";
        }

        private void videoDir_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择视频文件夹";
            // Cancelling the dialog or returning an empty path leaves every row unchanged.
            if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
            if (dlg.SelectedPath.Null()) { ToastNotice.ShowToastOnTopOf(FindForm(), "请选择视频文件夹"); return; }
            var list = new List<Enitys.DouYinAccount>();
            // With no rows selected the folder goes to every row; otherwise only the selected rows
            // get it. Cell 8 shows the path, and the account's videoDir gets it in memory.
            if (dv1.SelectedRows.Count == 0)
            {
                foreach (DataGridViewRow item in dv1.Rows)
                {
                    item.Cells[8].Value = dlg.SelectedPath;
                    AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value).videoDir = dlg.SelectedPath;
                    list.Add(AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value));
                }
            }
            else
            {
                foreach (DataGridViewRow item in dv1.SelectedRows)
                {
                    item.Cells[8].Value = dlg.SelectedPath;
                    AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value).videoDir = dlg.SelectedPath;
                    list.Add(AccountList.FirstOrDefault(c => c.id.Value == (int)item.Cells[0].Value));
                }
            }
        }

        /// <summary>
        /// 编辑账户配置
        /// </summary>
        private void AccountSetConfig_Click(object sender, EventArgs e)
        {
            // Passes this control and the right-clicked account's schedule config, so the config
            // form holds a reference back to this page.
            Form form = new DouYinAwemeConfig()
            {
                AccountSetting = this,
                rs_ScheduleCfg = (this.AccountListRightMenu.Tag as Enitys.DouYinAccount)?.rs_ScheduleCfg,
            };
            MyFormToMdiHelper1.ShowMyFormToMdi(form);
        }

        /// <summary>
        /// 检测登录状态
        /// </summary>
        private void checkLogin_Click(object sender, EventArgs e)
        {
            CheckAccountLoginState();
        }

        /// <summary>
        /// 删除抖音账号
        /// </summary>
        private void delDouYinAccount_Click(object sender, EventArgs e)
        {
            // Uses the current row, not the selection, and asks for confirmation using the
            // account's display name before deleting.
            if (dv1.CurrentRow is not DataGridViewRow row)
            {
                MsgHelper.ShowInfo("请先选择一行~");
                return;
            }
            int id = dv1.CurrentRow.Cells["col_Id"].Value.ObjToInt();
            if (!MsgHelper.AskOkCancel($"是否删除{dv1.CurrentRow.Cells["col_douyinName"].Value.ObjToStr()}账号")) { return; }
            // After a successful delete the grid is reloaded, and AccountList is rebuilt from all
            // accounts except those marked is_del = 1.
            if (BLLFactory.Instance.MyAccountListBLL.DelAccount(id)) { LoadAccountListData(); AccountList = BLLFactory.Instance.MyAccountListBLL.GetAccountLists().Where(c => c.is_del != 1).ToList(); }
        }

        /// <summary>
        /// Adds rows whose account has needRemove set to 1 to the existing selection without
        /// clearing it first. Rows with no matching account are left alone.
        /// </summary>
        private void btnFilterDouyin_Click(object sender, EventArgs e)
        {
            foreach (var item in dv1.Rows)
            {
                var row = item as DataGridViewRow;
                var model = AccountList.FirstOrDefault(c => c.id.Value == (int)row.Cells[0].Value);
                if (!model.Null() && model.needRemove == 1)
                {
                    row.Selected = true;
                }
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            dv1.SelectAll();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Builds one (id, category) pair per selected row and writes them in a single batch to
            // the work_domain field. When no category is chosen, the row's current category is
            // written back unchanged; for example, a row showing X with an empty combo box stores
            // X again.
            BLLFactory.Instance.MyAccountListBLL.SetAccountBatFieldIntBy(dv1.SelectedRows.Cast<DataGridViewRow>().Select(r =>
            {
                var work_domain = r.Cells["col_category"];
                return new WhereItemModel<int, string>
                {
                    whereField = r.Cells["col_Id"].Value.ObjToInt(),
                    setField = cbbCategory.SelectedItem.Null() ? work_domain.Value.ObjToStr() : cbbCategory.SelectedItem.ObjToStr(),
                };
            }), "work_domain");

            // Reloading makes the grid show the stored values.
            LoadAccountListData();
        }

        private void updateAccountInfo_Click(object sender, EventArgs e)
        {

        }

        private void dv1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            // The caption doubles as the toggle state. While it shows the select-all text, a click
            // selects every row and switches the caption to the cancel text; otherwise the click
            // clears the selection and switches the caption back.
            if (this.btnSelAll.Text == "全选")
            {
                btnSelAll.Text = "取消全选";
                dv1.SelectAll();
                return;
            }
            btnSelAll.Text = "全选";
            dv1.ClearSelection();
        }
    }
}
