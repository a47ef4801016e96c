namespace TikTokHelper.V2.Parts.Accounts
{
    partial class Page_Account
    {
        private MaterialSkin.Controls.MaterialTabControl MaterialTab;
        private System.Windows.Forms.ImageList TabIcons;
        private System.Windows.Forms.TabPage tabAccountList;
        private AccountTagCombox classTag;
        private AccountTagCombox classTag1;
        private AccountTagCombox classTag2;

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
            this.components = new System.ComponentModel.Container();
            this.MaterialTab = new MaterialSkin.Controls.MaterialTabControl();
            this.TabIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabAccountList = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSearchKey = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSearch = new MaterialSkin.Controls.MaterialButton();
            this.accountCategoryCombox1 = new AccountCategoryCombox();
            this.comBoxSrot = new MaterialSkin.Controls.MaterialComboBox();
            this.btnRefshAccountList = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.btnHiddenInfo = new MaterialSkin.Controls.MaterialButton();
            this.btnDiplayModel = new MaterialSkin.Controls.MaterialButton();
            this.btnBatchUpdate = new MaterialSkin.Controls.MaterialButton();
            this.btnBatchSetting = new MaterialSkin.Controls.MaterialButton();
            this.btnPush = new MaterialSkin.Controls.MaterialButton();
            this.btnAdd = new MaterialSkin.Controls.MaterialButton();
            this.btnVideoPush = new MaterialSkin.Controls.MaterialButton();
            this.btnSelectAccounts = new MaterialSkin.Controls.MaterialButton();
            this.classTag = new AccountTagCombox();
            this.classTag1 = new AccountTagCombox();
            this.classTag2 = new AccountTagCombox();
            this.flow_AccountPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.logBox_Com = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.MaterialTab.SuspendLayout();
            this.tabAccountList.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaterialTab
            // 
            this.MaterialTab.Controls.Add(this.tabAccountList);
            this.MaterialTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaterialTab.Name = "MaterialTab";
            this.MaterialTab.SelectedIndex = 0;
            this.MaterialTab.TabIndex = 0;
            // 
            // TabIcons
            // 
            this.TabIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.TabIcons.ImageSize = new System.Drawing.Size(24, 24);
            // 
            // tabAccountList
            // 
            this.tabAccountList.Controls.Add(this.tableLayoutPanel1);
            this.tabAccountList.Name = "tabAccountList";
            this.tabAccountList.Padding = new System.Windows.Forms.Padding(0);
            this.tabAccountList.Text = "账号列表";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flow_AccountPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.xPages1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.logBox_Com, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel2);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(4);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            for (int i = 0; i < 9; i++)
            {
                this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11F));
            }
            this.tableLayoutPanel2.Controls.Add(this.txtSearchKey, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.accountCategoryCombox1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.comBoxSrot, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRefshAccountList, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialButton1, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnHiddenInfo, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnDiplayModel, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnBatchUpdate, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnBatchSetting, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnPush, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnVideoPush, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnSelectAccounts, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.classTag, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.classTag1, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.classTag2, 8, 1);
            this.tableLayoutPanel2.SetColumnSpan(this.txtSearchKey, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.accountCategoryCombox1, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.materialButton1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchKey.Hint = "昵称/抖音号/备注";
            this.txtSearchKey.Name = "txtSearchKey";
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "TAG查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // accountCategoryCombox1
            // 
            this.accountCategoryCombox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountCategoryCombox1.Name = "accountCategoryCombox1";
            // 
            // comBoxSrot
            // 
            this.comBoxSrot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comBoxSrot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxSrot.Items.AddRange(new object[] { "时间降序", "时间升序", "粉丝降序" });
            this.comBoxSrot.Name = "comBoxSrot";
            this.comBoxSrot.SelectedIndex = 0;
            this.comBoxSrot.SelectedIndexChanged += new System.EventHandler(this.comBoxSrot_SelectedIndexChanged);
            // 
            // btnRefshAccountList
            // 
            this.btnRefshAccountList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefshAccountList.Name = "btnRefshAccountList";
            this.btnRefshAccountList.Text = "刷新";
            this.btnRefshAccountList.Click += new System.EventHandler(this.btnRefshAccountList_Click);
            // 
            // materialButton1
            // 
            this.materialButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Text = "全部账号";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // btnHiddenInfo
            // 
            this.btnHiddenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHiddenInfo.Name = "btnHiddenInfo";
            this.btnHiddenInfo.Text = "隐藏详情模式";
            this.btnHiddenInfo.Click += new System.EventHandler(this.btnHiddenInfo_Click);
            // 
            // btnDiplayModel
            // 
            this.btnDiplayModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDiplayModel.Name = "btnDiplayModel";
            this.btnDiplayModel.Text = "切换显示模式";
            this.btnDiplayModel.Click += new System.EventHandler(this.btnDiplayModel_Click);
            // 
            // btnBatchUpdate
            // 
            this.btnBatchUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBatchUpdate.Name = "btnBatchUpdate";
            this.btnBatchUpdate.Text = "批量检测";
            this.btnBatchUpdate.Click += new System.EventHandler(this.btnBatchUpdate_Click);
            // 
            // btnBatchSetting
            // 
            this.btnBatchSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBatchSetting.Name = "btnBatchSetting";
            this.btnBatchSetting.Text = "批量设置";
            this.btnBatchSetting.Click += new System.EventHandler(this.btnBatchSetting_Click);
            // 
            // btnPush
            // 
            this.btnPush.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPush.Name = "btnPush";
            this.btnPush.Text = "推送";
            this.btnPush.Click += new System.EventHandler(this.btnPush_Click);
            // 
            // btnVideoPush
            // 
            this.btnVideoPush.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVideoPush.Name = "btnVideoPush";
            this.btnVideoPush.Text = "单账号发布";
            this.btnVideoPush.Click += new System.EventHandler(this.btnVideoPush_Click);
            // 
            // btnSelectAccounts
            // 
            this.btnSelectAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectAccounts.Name = "btnSelectAccounts";
            this.btnSelectAccounts.Text = "选择账号发布";
            this.btnSelectAccounts.Click += new System.EventHandler(this.btnSelectAccounts_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "创建账号";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // classTag
            // 
            this.classTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classTag.Name = "classTag";
            // 
            // classTag1
            // 
            this.classTag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classTag1.Name = "classTag1";
            // 
            // classTag2
            // 
            this.classTag2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classTag2.Name = "classTag2";
            // 
            // flow_AccountPanel
            // 
            this.flow_AccountPanel.AutoScroll = true;
            this.flow_AccountPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flow_AccountPanel.Name = "flow_AccountPanel";
            // 
            // xPages1
            // 
            this.xPages1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPages1.Name = "xPages1";
            // 
            // logBox_Com
            // 
            this.logBox_Com.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logBox_Com.Name = "logBox_Com";
            // 
            // materialCate1 - materialCate14：每个分类一页，上面是账号数，下面是账号卡片
            // 
            for (int i = 1; i <= AccountCategoryCombox.CategoryCount; i++)
            {
                var cateTab = new System.Windows.Forms.TabPage { Name = $"materialCate{i}", Text = $"分类{i}", Padding = new System.Windows.Forms.Padding(0) };
                var flowPanel = new System.Windows.Forms.FlowLayoutPanel { Name = "flowPanel", Dock = System.Windows.Forms.DockStyle.Fill, AutoScroll = true };
                var accountNum = new MaterialSkin.Controls.MaterialLabel { Name = "accountNum", Dock = System.Windows.Forms.DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                cateTab.Controls.Add(flowPanel);
                cateTab.Controls.Add(accountNum);
                this.MaterialTab.Controls.Add(cateTab);
            }
            // 
            // Page_Account
            // 
            this.Controls.Add(this.MaterialTab);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "Page_Account";
            this.Size = new System.Drawing.Size(1260, 740);
            this.Load += new System.EventHandler(this.Page_Account_Load);
            this.MaterialTab.ResumeLayout(false);
            this.tabAccountList.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
