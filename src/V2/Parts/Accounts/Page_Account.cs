/*
 * Shows one page of accounts at a time as AccountPart cards for the chosen category, and fills
 * fixed category tabs with every account of categories 1 to 14 when the page is first built. Other
 * code reaches one shared instance through SingleInstance, and its constructor runs PageLoad once.
 * Each time the page becomes visible or the pager moves, the card panel is cleared and
 * LoadAccountListData fetches the page for the current search text, category, sort choice, page
 * size and index. Toolbar handlers act on the cards whose selection box is checked, and most of
 * them return early while IsBusy is set.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Runtimes;
using XFramework.Controls;
using XFramework.Helpers;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class Page_Account : BaseControls
    {


        /// <summary>
        /// Accounts of the page last loaded; a successful load replaces it, and the sort box
        /// re-sorts it without a new query.
        /// </summary>
        private List<DouYinAccount> AccountList = new List<DouYinAccount>();
        private List<DouYinAccount> CateAccountList = new List<DouYinAccount>();
        /// <summary>
        /// 列表模式 True为列表  False 为列表
        /// </summary>
        private bool ListMode = true;
        /// <summary>
        /// Last paged response; its isRight flag decides whether the list, the total count and the
        /// cards are updated.
        /// </summary>
        private XPageResponse PageAccountList;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flow_AccountPanel;
        private MaterialCard materialCard1;
        private TableLayoutPanel tableLayoutPanel2;
        private MaterialTextBox2 txtSearchKey;
        private MaterialButton btnSearch;
        private MaterialButton btnRefshAccountList;
        private MaterialComboBox comBoxSrot;
        private MaterialButton btnBatchUpdate;
        private MaterialButton btnPush;
        private MaterialButton btnAdd;
        private LogoBox logBox_Com;
        private MaterialButton btnHiddenInfo;
        private MaterialButton btnBatchSetting;
        private AccountCategoryCombox accountCategoryCombox1;
        private MaterialButton btnDiplayModel;
        /// <summary>
        /// Pager whose PageSize and PageIndex feed every query and whose TotalCount is taken from
        /// each response.
        /// </summary>
        private XPages xPages1;
        private MaterialButton materialButton1;

        #region 单例实现
        /// <summary>
        /// Created on the first SingleInstance call, and the main form places this one instance in
        /// its first tab.
        /// </summary>
        private static Page_Account _instance;
        public static Page_Account SingleInstance() => _instance ?? (_instance = new Page_Account());
        /// <summary>
        /// Controls must exist before the events are hooked, because the handlers use xPages1 and
        /// the panel. PageLoad then queries categories 1 to 14 before the constructor returns.
        /// </summary>
        public Page_Account()
        {
            InitializeComponent();
            this.VisibleChanged += Page_Account_VisibleChanged;
            xPages1.EventPaging += XPages1_EventPaging;
            PageLoad();
        }

        /// <summary>
        /// The old cards are removed first because BindListData only appends.
        /// </summary>
        private void XPages1_EventPaging(EventArgs e)
        {
            this.flow_AccountPanel.Controls.Clear();
            LoadAccountListData();
        }

        private void Page_Account_VisibleChanged(object sender, EventArgs e)
        {
            // Reads the shared instance's visibility rather than sender; becoming visible triggers
            // a reload, so switching back to the tab requests the current page again.
            var ren  = _instance.Visible;
            if(ren)
                ReloadAccountList();
    }
        #endregion
        private void Page_Account_Load(object sender, EventArgs e)
        {
            accountCategoryCombox1.lableText.Text = "共有分类数";
        }

        /// <summary>
        /// 加载账号分类数据
        /// </summary>
        public void LoadAccountListData()
        {

            // The query uses the search text, category id, sort text, page size and page index.
            // comBoxSrot must have an item selected, because a null SelectedItem throws here.
            PageAccountList = DataSource.GetPageDataSource<DouYinAccount>(QueryRequest.AccountListQueryRequest(txtSearchKey.Text, accountCategoryCombox1.CategoryId, comBoxSrot.SelectedItem.ToString(), xPages1.PageSize, xPages1.PageIndex));
            Log.Info($"当前页码:{xPages1.PageIndex} 当前条数{xPages1.PageSize}");
            // On a failed response the method returns without touching AccountList, the total
            // count or the panel.
            if (PageAccountList.isRight)
            {
               

                AccountList = PageAccountList.jObject.DataSource.ToObject<List<DouYinAccount>>();
                // RecordCount is the total across all pages, so the pager can work out the page
                // count rather than only the rows received.
                xPages1.TotalCount = (int)PageAccountList.jObject.RecordCount;

                if (AccountList.Any())
                {
                    // Normalises each record before binding. Avatar paths that already begin with
                    // http are kept, and any other value, such as a relative path, goes through
                    // Common.FormatHttpPath. A UserInfo that is present needs a non-null
                    // AvatarUrl, because StartsWith is called on it.
                    AccountList.ForEach(o =>
                    {
                        if (o.UserInfo != null)
                        {
                            if (o.UserInfo.AvatarUrl.StartsWith("http"))
                                o.UserInfo.AvatarUrl = $"{o.UserInfo.AvatarUrl}";
                            else
                                o.UserInfo.AvatarUrl = $"{Common.FormatHttpPath(o.UserInfo.AvatarUrl)}";
                        }
                        if (o.CheckUpdateResult != null)
                        {
                            // A check result with a null or empty UserName is shown as failed, and
                            // any other as completed.
                            o.CheckUpdateResult.DisplayString = (string.IsNullOrEmpty(o.CheckUpdateResult.UserName) ? "检测失败" : "检测完成");

                        }
                    });

                    // Cards are added only when the page holds records; an empty page leaves the
                    // panel as the caller left it.
                    BindListData(AccountList);
                }

                ResetPagerResponse();
                
            }
        }




        /// <summary>
        /// 列表页面重新加载按钮
        /// </summary>
        public void ReloadAccountList()
        {
            // Can be called from a worker thread: InvokeIfRequired marshals the clearing, and
            // BindListData marshals each card.
            try
            {
                this.InvokeIfRequired(c =>
                {
                    c.flow_AccountPanel.Controls.Clear();

                });

                LoadAccountListData();
                ToggleAccountType();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Failures are logged and IsBusy is cleared, so the guard in the other handlers
                // does not stay set.
                IsBusy = false;
            }
        }





        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindListData(List<DouYinAccount> AccountList)
        {

            #region AddStrListAccountItems        
            // Appends one card per account, building each on the UI thread through a synchronous
            // Invoke, so the method returns only after all cards exist. Accounts are skipped once
            // the page is disposed. The parameter hides the AccountList field, which lets
            // CategoryChange bind a different list.
            AccountList.ForEach(o =>
            {
                if (this.IsDisposed)
                    return;
                Invoke(new Action(() =>
                {
                    var fap = new AccountPart
                    {
                        AccountInfo = o,
                        Padding = new Padding(10),
                        Margin = new Padding(5),
                        Dock = System.Windows.Forms.DockStyle.Left,
                        TabPages = MaterialTab,
                    };
                    this.flow_AccountPanel.Controls.Add(fap);
                }));

            });
            #endregion
        }

        private void btnRefshAccountList_Click(object sender, EventArgs e)
        {
            try
            {
                // IsBusy stays true while loading so that the push, update and settings buttons
                // return at once.
                IsBusy = true;
                flow_AccountPanel.Controls.Clear();

                LoadAccountListData();
                ToggleAccountType();

                IsBusy = false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                IsBusy = false;
            }
        }

        private void comBoxSrot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-sorts only the accounts already loaded for this page. The two time choices
                // compare Updated_at ascending or descending, and any other choice orders by
                // follower count, highest first. An account without UserInfo makes that last sort
                // throw before the panel is cleared, so the error is logged and the cards stay as
                // they were.
                if (comBoxSrot.SelectedItem.ToString() == "时间升序")
                {
                    AccountList = AccountList.OrderBy(o => o.Updated_at).ToList<DouYinAccount>();
                }
                else if (comBoxSrot.SelectedItem.ToString() == "时间降序")
                {
                    AccountList = AccountList.OrderByDescending(o => o.Updated_at).ToList();

                }
                else
                {
                    AccountList = AccountList.OrderByDescending(o => o.UserInfo.FollowersCount).ToList();
                }

                // The old cards must go first because binding appends.
                flow_AccountPanel.Controls.Clear();
                BindListData(AccountList);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// 推送
        /// </summary>
        private void btnPush_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsBusy) return;
                // Selection comes from the cards' checkboxes, so only accounts on the current page
                // can be chosen.
                var selectAccounts = flow_AccountPanel.Controls.OfType<AccountPart>().Where(p => p.btnSelected.Checked).Select(p => p.AccountInfo).ToArray();
                if (selectAccounts.Length == 0)
                {
                    MessageBox.Show("请先选取要分配的账号！");
                    return;
                }
                var querry = new QueryRequest();
                querry.Add("cate_id", accountCategoryCombox1.CategoryId);
                // With publish action 1 and no DuiuaToken yet, config.ini in the temp folder is
                // deleted before VersonUpdate.GetBaseandService runs. Both steps happen before the
                // tasks are added with the selected category id.
                if (AppConfig.TikPublishAction == 1 && TaskInfoUtils.DuiuaToken == null)
                {
                    if (File.Exists($@"{AppConfig.TempFilePath}/config.ini"))
                    {
                        File.Delete($@"{AppConfig.TempFilePath}/config.ini");
                    }
                    VersonUpdate.GetBaseandService();
                }
                TaskInfoUtils.BatchAddTask(selectAccounts, querry);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                IsBusy = false;
            }

        }

        /// <summary>
        /// 创建账号
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsBusy) return;
                IsBusy = true;
                // 抖音扫码登录，存下账号后重新加载列表
                using (var login = new frm_DouYinQrLogin())
                {
                    if (login.ShowDialog(this) == DialogResult.OK)
                    {
                        flow_AccountPanel.Controls.Clear();
                        LoadAccountListData();
                    }
                }
                IsBusy = false;

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                IsBusy = false;
            }
        }


        private void btnBatchUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsBusy) return;
                // This handler keeps the AccountPart controls rather than their accounts, because
                // the check is started on each card.
                var selectAccounts = flow_AccountPanel.Controls.OfType<AccountPart>().Where(p => p.btnSelected.Checked).ToArray();
                if (selectAccounts.Length == 0)
                {
                    MessageBox.Show("请先选取要分配的账号！");
                    return;
                }
                // Checks cards one at a time and pauses 20 to 39 seconds after each, since
                // Random.Next excludes its upper bound; three cards wait at least 60 seconds in
                // total. Reaching a card whose IsCheckUpdate is already true ends the whole loop,
                // so later cards are not checked.
                foreach (var item in selectAccounts)
                {
                    if (item.IsCheckUpdate) return;
                    item.CheckUpdate();
                    EFHelps.Sleep(WorkerRandom.Next(20, 40) * 1000);
                }

            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and IsBusy is not touched.
                Console.WriteLine(ex.Message);
            }
        }

        private void btnHiddenInfo_Click(object sender, EventArgs e)
        {
            // The flipped value is applied to every card on the panel, and the button caption
            // follows it.
            ListMode = !ListMode;
            flow_AccountPanel.Controls.OfType<AccountPart>().ToList().ForEach(p => p.HidenInfo(ListMode));
            btnHiddenInfo.Text = ListMode ? "隐藏详情模式" : "详情模式";

        }

        /// <summary>
        /// 要修改某一账号的分类后 重载当前界面
        /// </summary>
        private void CategoryChange()
        {
            // Keeps the entries of the selector's cateAccounts whose cate_id equals the chosen
            // CategoryId, then rebinds on a cleared panel.
            var cateId = accountCategoryCombox1.CategoryId;
            var accountCate = accountCategoryCombox1.cateAccounts.Where(c => c.cate_id == cateId).ToList();
            flow_AccountPanel.Controls.Clear();
            BindListData(accountCate);
        }

        /// <summary>
        /// TAG查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 查询条件带上输入的标签，从第一页重新加载
            if (IsBusy) return;
            xPages1.PageIndex = 1;
            flow_AccountPanel.Controls.Clear();
            LoadAccountListData();
        }

        /// <summary>
        /// 批量设置要创建的账号数据
        /// </summary>
        private void btnBatchSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsBusy) return;
                var selectAccounts = flow_AccountPanel.Controls.OfType<AccountPart>().Where(p => p.btnSelected.Checked).Select(c => c.AccountInfo).ToArray();
                if (selectAccounts.Length == 0)
                {
                    MessageBox.Show("请先选取要分配的账号！");
                    return;
                }
                // The dialog receives the accounts of the checked cards and is modal, so this
                // handler waits until it closes; errors are rethrown unchanged.
                BatchCreateAccountForm form = new BatchCreateAccountForm(selectAccounts);
                form.ShowDialog();
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 切换账号查看显示的模式
        /// </summary>
        private void btnDiplayModel_Click(object sender, EventArgs e)
        {
            ToggleAccountType();
        }


        private void PageLoad()
        {

            //加载第一页分类器
            for (var i = 1; i < 15; i++)
            {
                // Each pass runs a blocking query for category id i. The filters are cate_id = i
                // and user_type = 0, plus two LIMIT entries whose keys 0 and 1 carry the pager's
                // page size and page index.
                var a = new TikTokHelper.Enitys.QueryRequest();
                a.AddToControl(new QueryPhaseControl
                {
                    Children = new[]
                    {
                        new QueryRequestControl() { Operate = KeyOperate.AND, Key = "cate_id", RawValue = i,Title = "账号列表",EntityType = nameof(DouYinAccount) ,},
                        new QueryRequestControl() { Operate = KeyOperate.AND, Key = "user_type", RawValue = 0,Title = "账号列表",EntityType = nameof(DouYinAccount),IsDefault = true  },
                        new QueryRequestControl() { Operate = KeyOperate.LIMIT, Key = 0, RawValue = xPages1.PageSize, Title = "数量限制", IsDefault = true, EntityType = typeof(DouYinAccount).Name },
                        new QueryRequestControl() { Operate = KeyOperate.LIMIT, Key = 1, RawValue = xPages1.PageIndex, Title = "数量限制", IsDefault = true, EntityType = typeof(DouYinAccount).Name }

                    }
                });
                // A local response keeps the field used by the main list untouched.
                var PageAccountList = DataSource.GetPageDataSource<DouYinAccount>(a);
                if (PageAccountList.isRight)
                {
                    List<DouYinAccount> CateAccountList = new List<DouYinAccount>();

                    // This path reads Response.DataSource, not jObject. A null DataSource gives an
                    // empty list, so the label and panel are still reset.
                    CateAccountList = PageAccountList.Response.DataSource != null ? PageAccountList.Response.DataSource.ToObject<List<DouYinAccount>>() : new List<DouYinAccount>();

                    // Only the pass for category 12 sets materialButton1's caption, using that
                    // category's count.
                    if (i == 12)
                    {
                        materialButton1.Text = $"全部账号(共{CateAccountList.Count}个)";
                    }

                    foreach (var account in CateAccountList)
                    {
                        account.account_login_frequency = Frequency(account);
                    }

                    // Every category needs a tab named materialCate plus its id that holds
                    // controls named accountNum and flowPanel. A missing tab makes First throw,
                    // and nothing here catches it.
                    var tagx = MaterialTab.TabPages.Find($"materialCate{i}", true);
                    var label = tagx.First().Controls.Find("accountNum", true).FirstOrDefault() as MaterialSkin.Controls.MaterialLabel;
                    // Shows the total, the number with frequency 0 and the number with frequency 7
                    // or more. For example, frequencies 0, 3 and 9 give 3, 1 and 1.
                    label.Text = $"当前账号:{CateAccountList?.Count},本周登陆:{CateAccountList.Count(c => c.account_login_frequency == 0)},一周以上:{CateAccountList.Count(c => c.account_login_frequency >= 7)}";


                    var panel = tagx.First().Controls.Find("flowPanel", true).FirstOrDefault() as System.Windows.Forms.FlowLayoutPanel;
                    panel.Controls.Clear();
                    // Ordering on fresh GUID strings adds the cards in random order each time.
                    CateAccountList?.OrderBy(o => Guid.NewGuid().ToString()).ToList().ForEach(o =>
                    {
                        if (this.IsDisposed)
                            return;


                        var fap = new AccountPart
                        {
                            AccountInfo = o,
                            Padding = new Padding(8),
                            Margin = new Padding(5),
                            Dock = System.Windows.Forms.DockStyle.Left,
                            TabPages = MaterialTab,

                        };
                        panel.Controls.Add(fap);

                    });
                }
            }
            MaterialTab.ImageList = TabIcons;
            MaterialTab.TabPages[0].ImageIndex = 5;
            // Three tag selectors get fixed options, shown by text and returning value: account
            // states 0 to 6, music certification 0 to 3, and freeze lengths whose values match the
            // day counts 0, 1, 3, 7, 15 and 30.
            List<Account> account1 = new List<Account>();
            account1.Add(new Account { text = "未登录账号", value = "0" });

            account1.Add(new Account { text = "正常账号", value = "1" });

            account1.Add(new Account { text = "冻结警告", value = "2" });

            account1.Add(new Account { text = "账号失效", value = "3" });

            account1.Add(new Account { text = "异常登陆", value = "4" });

            account1.Add(new Account { text = "发送修改账密", value = "5" });

            account1.Add(new Account { text = "修改账号密码", value = "6" });

            classTag.Views = account1;
            classTag.displayMember = "text";
            classTag.valueField = "value";

            List<Account> accounts = new List<Account>();
            accounts.Add(new Account { text = "未音乐认证", value = "0" });

            accounts.Add(new Account { text = "TME音乐认证", value = "1" });

            accounts.Add(new Account { text = "收益开通音乐人认证", value = "2" });

            accounts.Add(new Account { text = "TME和收益都认证", value = "3" });

            classTag1.Views = accounts;
            classTag1.displayMember = "text";
            classTag1.valueField = "value";


            List<Account> accounts2 = new List<Account>();
            accounts2.Add(new Account { text = "未冻结账号", value = "0" });

            accounts2.Add(new Account { text = "冻结一天", value = "1" });

            accounts2.Add(new Account { text = "冻结三天", value = "3" });

            accounts2.Add(new Account { text = "冻结七天", value = "7" });

            accounts2.Add(new Account { text = "冻结十五天", value = "15" });

            accounts2.Add(new Account { text = "冻结三十天", value = "30" });

            classTag2.Views = accounts2;
            classTag2.displayMember = "text";
            classTag2.valueField = "value";

        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            // Category 0 and page 1 are set before reloading, so the query starts from the first
            // page with that category id.
            accountCategoryCombox1.CategoryId = 0;
            xPages1.PageIndex = 1;
            ReloadAccountList();
        }
    }
}
