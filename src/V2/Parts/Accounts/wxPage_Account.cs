/*
 * Shows one category of managed accounts as paged AccountPushItem cards and tracks which of them
 * are ticked for batch publishing. The category combo filters JsonDb.AccountsDb into
 * CateAccountList, the search box narrows that into AccountList, and the sort combo reorders
 * AccountList. BindListData then renders only the current page of AccountList. The pager, the
 * refresh button and card edits all run LoadAccountListData. Ticks live in CurrentBatchObj, keyed
 * by mainUserId, and every render re-reads them, so picks survive paging, searching and
 * re-sorting.
 */
using CefSharp.WinForms;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class wxPage_Account : BaseControls
    {
        /// <summary>
        /// Result of the last search over CateAccountList, possibly re-sorted; BindListData pages
        /// through it, and the sort handler replaces it with a new ordered list.
        /// </summary>
        List<DouYinAccount> AccountList;
        /// <summary>
        /// Accounts of the selected category before any search key is applied; CategoryChange
        /// refreshes it from JsonDb.AccountsDb each time it runs.
        /// </summary>
        List<DouYinAccount> CateAccountList;

        /// <summary>
        /// One flag shared by btnHiddenInfo and btnDiplayModel, so toggling either one changes the
        /// state the other starts from.
        /// </summary>
        bool ListMode = false;

        /// <summary>
        /// Paging state; BindListData takes PageIndex and PageSize from its Page, and the pager is
        /// initialised from its counts.
        /// </summary>
        XPageResponse PageAccountList = new XPageResponse();

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flow_AccountPanel;
        private MaterialCard materialCard1;
        private TableLayoutPanel tableLayoutPanel2;
        private MaterialTextBox2 txtSearchKey;
        private MaterialButton btnSearch;
        private MaterialButton btnRefshAccountList;
        private MaterialComboBox comBoxSrot;
        private MaterialButton btnAdd;
        private LogoBox logBox_Com;
        private MaterialButton btnHiddenInfo;
        private MaterialButton btnBatchSetting;
        private AccountCategoryCombox accountCategoryCombox1;
        private MaterialButton btnDiplayModel;
        private XPages xPages1;
        private MaterialButton btnKSPush;

        #region 单例模式

        private static wxPage_Account _instance;
        /// <summary>
        /// The first call creates the page and every later call returns the same one, so all
        /// callers share its lists and selection.
        /// </summary>
        public static wxPage_Account SingleInstance()
        {
            if (_instance == null)
                _instance = new wxPage_Account();
            return _instance;
        }

        public wxPage_Account()
        {
            InitializeComponent();

            // Any page change from the pager runs the full reload rather than only re-rendering
            // the current list.
            xPages1.DataList.PageChanged += (cur, off) => {
                PageAccountList.Page.PageIndex = cur;
                this.LoadAccountListData();
            };
        }


        #endregion


        #region 数据处理
        private void XPages1_EventPaging(EventArgs e)
        {
            LoadAccountListData();
        }

        /// <summary>
        /// popup page window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ksPage_Account_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                PageLoad();
        }

        private void ksPage_Account_Load(object sender, EventArgs e)
        {
            // Data is loaded before the page index is reset to 1 and before the pager is set up
            // with page sizes 10 to 100 and a default of 30.
            LoadAccountListData();
            PageAccountList.Page.PageIndex = 1;
            PageAccountList.Page.Context = "";
            xPages1.DataList.InitPage(new int[] { 10, 15, 30, 50, 100}, 30, PageAccountList.Page.PageCount, PageAccountList.Page.PageIndex, PageAccountList.Page.TotalCount);

        }


        public void LoadAccountListData()
        {
            if(this.IsDisposed) return;
            try
            {
                // Renders AccountList as it stands. CategoryChange then rebuilds the list from
                // JsonDb.AccountsDb and renders it again through btnSearch_Click.
                BindListData(AccountList);

                CategoryChange();

                // Called without a sender so that the current ListMode is pushed onto the cards
                // that were just created.
                btnDiplayModel_Click(null, new EventArgs());

                UpdateMiniButton();

                // Setting index 0 fires comBoxSrot_SelectedIndexChanged only when the index
                // actually changes; in that case the list is re-sorted by Id, highest first, and
                // rendered once more.
                comBoxSrot.SelectedIndex = 0;

                // InitUser is cleared after the tip is shown, so the message appears once until
                // something sets the flag again.
                if (MyTaskCommon.InitUser)
                {
                    CommonHelper.MessageTip("未读取到账户配置文件，正在为您生成，此操作不消耗软件次数");
                    MyTaskCommon.InitUser = false;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.MessageTip(ex.Message);
            }
        }

        public void ReloadAccountList()
        {
            if (this.IsDisposed) return;
            ReloadFiles();
            CategoryChange();
        }


        /// <summary>
        /// The parameter shadows the field of the same name. Layout is suspended while the cards
        /// are rebuilt so the panel lays them out only once, at ResumeLayout.
        /// </summary>
        private void BindListData(List<DouYinAccount> AccountList)
        {
            flow_AccountPanel.SuspendLayout();
            // The cards of the last render are disposed, so their handles and handlers go with them.
            foreach (Control card in flow_AccountPanel.Controls.Cast<Control>().ToList())
            {
                card.Dispose();
            }
            flow_AccountPanel.Controls.Clear();
            PageAccountList.Page.TotalCount = xPages1.TotalCount = AccountList?.Count ?? 0;
            if (AccountList != null && AccountList.Count > 0)
            {
                //流行显示数据
                int PageIndex = PageAccountList.Page.PageIndex;
                int PageSize = PageAccountList.Page.PageSize;
                // Slices one page. For example, with PageIndex 2, PageSize 30 and 45 accounts, idx
                // is 30 and end is 60, which is clamped to 45, so items 30 to 44 are shown.
                int idx = (PageIndex-1) * PageSize;

                int end = PageSize + idx;
                if (end >= AccountList.Count)
                {
                    end = AccountList.Count;
                }

                for (int i = idx; i < end; i++)
                {
                    if (i >= AccountList.Count) break;
                    var info = AccountList[i];
                    AccountPushItem ctrl = new AccountPushItem();

                    ctrl.Account = info;

                    ctrl.ParentObj = this.flow_AccountPanel;
                    // The tick is restored from CurrentBatchObj by mainUserId, so a pick made on
                    // another page or before a search still shows as ticked.
                    bool IsCheck = CurrentBatchObj.Exists(c => c.mainUserId == info.mainUserId);

                    ctrl.CheckStatus = IsCheck;

                    ctrl.OnSelectClick += (itemObj) =>
                    {
                        if (itemObj.CheckStatus)
                        {
                            bool HasItem = CurrentBatchObj.Exists(c => c.mainUserId == itemObj.Account.mainUserId);
                            if (!HasItem)
                            {
                                // Only an account whose St equals "0" enters the batch; ticking
                                // any other card leaves CurrentBatchObj unchanged.
                                if (itemObj.Account.St.Equals("0"))
                                {
                                    // The batch gets a new object that carries just mainUserId and
                                    // accountName, not the card's own account instance.
                                    var PassItem = new DouYinAccount
                                    {
                                        mainUserId = itemObj.Account.mainUserId,
                                        accountName = itemObj.Account.accountName,
                                    };
                                    this.CurrentBatchObj.Add(PassItem);
                                }
                            }
                        }
                        else
                        {
                            // Unticking removes every entry with that mainUserId.
                            this.CurrentBatchObj.RemoveAll(c => c.mainUserId == itemObj.Account.mainUserId);
                        }
                    };


                    // After a card edit the whole page is reloaded, so the category filter, search
                    // and display mode are applied again and the sort combo goes back to its first
                    // entry.
                    ctrl.OnBtnEdit += (mainUserId, saveObj) =>
                    {
                        this.LoadAccountListData();
                    };


                    ctrl.OnUploadVideo += (mainUserId) =>
                    {
                    };

                    // The flag says whether the pointer is over the card. The check button shows
                    // while it is and hides when it leaves.
                    ctrl.OnMouseMove += (e) =>
                    {
                        if (e)
                        {
                            ctrl.CheckButtonShow();
                        }
                        else
                        {
                            ctrl.CloseCheckButton();
                        }
                    };

                    flow_AccountPanel.Controls.Add(ctrl);
                }
            }
            flow_AccountPanel.ResumeLayout();
            if (this.Parent != null && !this.Parent.IsDisposed)
            {
                this.Parent.Focus();
            }
        }

        private void btnRefshAccountList_Click(object sender, EventArgs e)
        {
            LoadAccountListData();
        }

        #endregion



        private void comBoxSrot_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 to 2 sort descending by Id, VideoCount and Fans, and indexes 3 to 5 sort
            // ascending by the same keys. Index 6 sorts by last login time, and any other index
            // rebinds the list unchanged.
            if (comBoxSrot.SelectedIndex == 0)
            {
                AccountList = AccountList.OrderByDescending(c => c.Id).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 1)
            {
                AccountList = AccountList.OrderByDescending(c => c.VideoCount).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 2)
            {
                AccountList = AccountList.OrderByDescending(c => c.Fans).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 3)
            {
                AccountList = AccountList.OrderBy(c => c.Id).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 4)
            {
                AccountList = AccountList.OrderBy(c => c.VideoCount).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 5)
            {
                AccountList = AccountList.OrderBy(c => c.Fans).ToList();
            }
            else if (comBoxSrot.SelectedIndex == 6)
            {
                AccountList = AccountList.OrderByDescending(c =>
                {
                    // A blank login time becomes DateTime.MinValue and so sinks to the end. A
                    // non-blank value that DateTime.Parse cannot read throws out of the handler.
                    var dt = c.LastLoginTime;
                    if (string.IsNullOrWhiteSpace(dt))
                        return DateTime.MinValue;
                    return DateTime.Parse(dt);
                }).ToList();
            }
            // Rendering keeps the current page index, so after a sort the same page number shows
            // the reordered accounts.
            BindListData(AccountList);
        }

        private void btnPush_Click(object sender, EventArgs e)
        {
            this.InitPushMode(1, 0);
            this.flow_AccountPanel.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frm_AccountLogin frmAccountLogin = new frm_AccountLogin { PlatformType = 2 };
            // ShowDialog blocks until the login window closes, so the list is reloaded only
            // afterwards.
            frmAccountLogin.ShowDialog();
            this.ReloadAccountList();
        }

        private void btnHiddenInfo_Click(object sender, EventArgs e)
        {
            // Flips the shared ListMode and applies it to the cards currently rendered; cards
            // built later get it from btnDiplayModel_Click during a reload.
            ListMode = !ListMode;

            btnHiddenInfo.Text = ListMode ? "展开账户" : "收起账户";

            flow_AccountPanel.Controls.OfType<AccountPushItem>().ToList().ForEach(c => {

                c.SetListMode(ListMode);
            });
        }


        /// <summary>
        /// 分类发生变化
        /// </summary>
        private void CategoryChange()
        {
            // Does nothing unless the combo's selected item is an AccountCate. Otherwise it
            // filters all stored accounts by that item's cateId and reruns the search.
            if (accountCategoryCombox1.SelectedItem is AccountCate item)
            {
                CateAccountList = JsonDb.AccountsDb;
                int cateId = item.cateId;
                CateAccountList = CateAccountList.Where(c => c.cateId == cateId && c.PlatformType == 2).ToList();
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 检索账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (CateAccountList == null) return;
            var key = txtSearchKey.Text;
            if (!string.IsNullOrWhiteSpace(key))
            {
                // string.Contains is ordinal and case-sensitive, so the key must match the account
                // name's exact casing.
                AccountList = CateAccountList.Where(c => c.accountName.Contains(key)).ToList();
            }
            else
            {
                AccountList = CateAccountList;
            }
            BindListData(AccountList);
        }

        private void btnBatchSetting_Click(object sender, EventArgs e)
        {

        }

        private void btnDiplayModel_Click(object sender, EventArgs e)
        {
            // A click switches the mode once, in the branch below. A call without a sender,
            // after the cards are rebuilt, flips it here first, so the branch puts it back and
            // the new cards only take on the current mode.
            if (sender == null)
            {
                ListMode = !ListMode;
            }
            btnDiplayModel.Text = ListMode ? "简洁模式" : "详细模式";
            if (ListMode)
            {
                btnDiplayModel.Text = "简洁模式";
                ListMode = false;
            }
            else
            {
                btnDiplayModel.Text = "详细模式";
                ListMode = true;
            }
            // Applies ListMode to every card in the panel; LoadAccountListData relies on this
            // right after the cards are rebuilt.
            flow_AccountPanel.Controls.OfType<AccountPushItem>().ToList().ForEach(c =>
            {
                c.SetListMode(ListMode);
            });
        }

        private void PageLoad()
        {
        }

    }
}
