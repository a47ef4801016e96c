/*
 * Lists the accounts of one category as paged AccountPushItem cards, with a name search, seven
 * sort orders and a tick on each card for batch publishing. Stored accounts are filtered by
 * category into CateAccountList and by search key into AccountList. AccountList is then re-sorted
 * and handed to BindListData, which renders one page of it. The pager, the refresh button and card
 * edits all go through LoadAccountListData. Ticked accounts are kept in CurrentBatchObj by
 * mainUserId and read again on every render.
 */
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
    public partial class ksPage_Account : BaseControls
    {
        /// <summary>
        /// The list the page actually shows from. The search replaces it, each sort swaps in a
        /// freshly ordered copy, and BindListData slices it.
        /// </summary>
        List<DouYinAccount> AccountList;
        /// <summary>
        /// The selected category's accounts before searching; btnSearch_Click returns at once while
        /// this is null.
        /// </summary>
        List<DouYinAccount> CateAccountList;

        /// <summary>
        /// A display flag that btnHiddenInfo and btnDiplayModel both read and write, and that
        /// SetListMode passes to each card.
        /// </summary>
        bool ListMode = false;

        /// <summary>
        /// Supplies PageIndex and PageSize to BindListData, and the counts used when the pager is
        /// initialised.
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

        private static ksPage_Account _instance;
        /// <summary>
        /// Lazily creates one shared instance on the first call; later calls return that same
        /// object.
        /// </summary>
        public static ksPage_Account SingleInstance()
        {
            if (_instance == null)
                _instance = new ksPage_Account();
            return _instance;
        }

        public ksPage_Account()
        {
            InitializeComponent();

            // Every page change reported by the pager triggers a full LoadAccountListData.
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
            // PageLoad runs on every transition to visible.
            if (Visible)
                PageLoad();
        }

        private void ksPage_Account_Load(object sender, EventArgs e)
        {
            LoadAccountListData();
            // The page index and context are reset only after the first load. The pager then
            // offers sizes 10, 15, 30, 50 and 100, with 30 preselected.
            PageAccountList.Page.PageIndex = 1;
            PageAccountList.Page.Context = "";
            xPages1.DataList.InitPage(new int[] { 10, 15, 30, 50, 100}, 30, PageAccountList.Page.PageCount, PageAccountList.Page.PageIndex, PageAccountList.Page.TotalCount);

        }


        public void LoadAccountListData()
        {
            // Returns before touching any child control once the page is disposed.
            if(this.IsDisposed) return;
            try
            {
                // The first render uses whatever AccountList holds. CategoryChange then re-derives
                // it from the stored accounts and renders again.
                BindListData(AccountList);

                CategoryChange();

                // Invoked without a sender so the freshly built cards take on the current ListMode.
                btnDiplayModel_Click(null, new EventArgs());

                UpdateMiniButton();

                // This fires the sort handler only if the index differs from 0; the list is then
                // ordered by Id descending and rendered again.
                comBoxSrot.SelectedIndex = 0;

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
        /// Clears and rebuilds the panel's cards between SuspendLayout and ResumeLayout. The
        /// parameter hides the field with the same name.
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
                // For example, PageIndex 3, PageSize 10 and 25 accounts give idx 20 and end 30,
                // which is clamped to 25, so items 20 to 24 are rendered.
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
                    // A card starts ticked when CurrentBatchObj already holds its mainUserId,
                    // which keeps picks across pages and searches.
                    bool IsCheck = CurrentBatchObj.Exists(c => c.mainUserId == info.mainUserId);

                    ctrl.CheckStatus = IsCheck;

                    ctrl.OnSelectClick += (itemObj) =>
                    {
                        if (itemObj.CheckStatus)
                        {
                            // An account is added at most once per mainUserId.
                            bool HasItem = CurrentBatchObj.Exists(c => c.mainUserId == itemObj.Account.mainUserId);
                            if (!HasItem)
                            {
                                // Ticking adds the account only when its St is "0".
                                if (itemObj.Account.St.Equals("0"))
                                {
                                    // Only the id and name are copied into the batch entry; the
                                    // card's account object is not shared with it.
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
                            // Clearing a tick drops all batch entries with that mainUserId.
                            this.CurrentBatchObj.RemoveAll(c => c.mainUserId == itemObj.Account.mainUserId);
                        }
                    };


                    // An edit reloads everything, including the category filter and search, and
                    // resets the sort combo to its first entry.
                    ctrl.OnBtnEdit += (mainUserId, saveObj) =>
                    {
                        this.LoadAccountListData();
                    };


                    ctrl.OnUploadVideo += (mainUserId) =>
                    {
                        AccountPublishWindows.OpenKuaiShouUpload(mainUserId);
                    };

                    // The bool is true while the pointer is over the card, which shows its check
                    // button; false hides it.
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
            // Afterwards focus moves to the parent, but only if a parent exists and is not
            // disposed.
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
            // Index 0 is Id descending, 1 is VideoCount descending, 2 is Fans descending, 3 to 5
            // are the same keys ascending, and 6 is last login time descending.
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
                    // An empty LastLoginTime maps to DateTime.MinValue, placing it last. Any other
                    // text goes through DateTime.Parse and throws if it cannot be parsed.
                    var dt = c.LastLoginTime;
                    if (string.IsNullOrWhiteSpace(dt))
                        return DateTime.MinValue;
                    return DateTime.Parse(dt);
                }).ToList();
            }
            BindListData(AccountList);
        }

        private void btnPush_Click(object sender, EventArgs e)
        {
            // 有勾选的账号时打开多账号发布，否则进入/退出批量勾选
            if (AccountPublishWindows.OpenBatchPublish(CurrentBatchObj)) return;
            this.InitPushMode(1, 0);
            this.flow_AccountPanel.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The login dialog is modal, so ReloadAccountList runs only after it closes.
            frm_AccountLogin frmAccountLogin = new frm_AccountLogin { PlatformType = 1 };
            frmAccountLogin.ShowDialog();
            this.ReloadAccountList();
        }

        private void btnHiddenInfo_Click(object sender, EventArgs e)
        {
            // Toggles ListMode, relabels the button and pushes the new mode to the cards now on
            // the panel.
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
            // Requires the selected combo item to be an AccountCate. It keeps only the stored
            // accounts with that cateId, then reapplies the search.
            if (accountCategoryCombox1.SelectedItem is AccountCate item)
            {
                CateAccountList = JsonDb.AccountsDb;
                int cateId = item.cateId;
                CateAccountList = CateAccountList.Where(c => c.cateId == cateId && c.PlatformType == 1).ToList();
                // btnSearch_Click uses neither argument, so nulls are passed.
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
                // The match is an ordinal, case-sensitive substring test on accountName.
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
            // Pushes ListMode onto each card currently in the panel.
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
