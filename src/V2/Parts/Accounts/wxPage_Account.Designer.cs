namespace TikTokHelper.V2.Parts.Accounts
{
    partial class wxPage_Account
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.flow_AccountPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSearchKey = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSearch = new MaterialSkin.Controls.MaterialButton();
            this.btnRefshAccountList = new MaterialSkin.Controls.MaterialButton();
            this.comBoxSrot = new MaterialSkin.Controls.MaterialComboBox();
            this.btnAdd = new MaterialSkin.Controls.MaterialButton();
            this.btnHiddenInfo = new MaterialSkin.Controls.MaterialButton();
            this.btnBatchSetting = new MaterialSkin.Controls.MaterialButton();
            this.btnDiplayModel = new MaterialSkin.Controls.MaterialButton();
            this.btnKSPush = new MaterialSkin.Controls.MaterialButton();
            this.accountCategoryCombox1 = new TikTokHelper.V2.Parts.Accounts.AccountCategoryCombox();
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.logBox_Com = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel2);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Name = "materialCard1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Controls.Add(this.accountCategoryCombox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtSearchKey, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.comBoxSrot, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRefshAccountList, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnKSPush, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnBatchSetting, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnHiddenInfo, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnDiplayModel, 4, 1);
            this.tableLayoutPanel2.SetColumnSpan(this.accountCategoryCombox1, 2);
            // 
            // accountCategoryCombox1
            // 
            this.accountCategoryCombox1.Name = "accountCategoryCombox1";
            this.accountCategoryCombox1.Size = new System.Drawing.Size(340, 30);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Hint = "账号名称";
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(180, 48);
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // comBoxSrot
            // 
            this.comBoxSrot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxSrot.Items.AddRange(new object[] { "编号降序", "作品数降序", "粉丝数降序", "编号升序", "作品数升序", "粉丝数升序", "最近登录" });
            this.comBoxSrot.Name = "comBoxSrot";
            this.comBoxSrot.Size = new System.Drawing.Size(150, 49);
            this.comBoxSrot.SelectedIndexChanged += new System.EventHandler(this.comBoxSrot_SelectedIndexChanged);
            // 
            // btnRefshAccountList
            // 
            this.btnRefshAccountList.Name = "btnRefshAccountList";
            this.btnRefshAccountList.Text = "刷新列表";
            this.btnRefshAccountList.Click += new System.EventHandler(this.btnRefshAccountList_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添加账号";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnKSPush
            // 
            this.btnKSPush.Name = "btnKSPush";
            this.btnKSPush.Text = "批量发布";
            this.btnKSPush.Click += new System.EventHandler(this.btnPush_Click);
            // 
            // btnBatchSetting
            // 
            this.btnBatchSetting.Name = "btnBatchSetting";
            this.btnBatchSetting.Text = "批量设置";
            this.btnBatchSetting.Click += new System.EventHandler(this.btnBatchSetting_Click);
            // 
            // btnHiddenInfo
            // 
            this.btnHiddenInfo.Name = "btnHiddenInfo";
            this.btnHiddenInfo.Text = "收起账户";
            this.btnHiddenInfo.Click += new System.EventHandler(this.btnHiddenInfo_Click);
            // 
            // btnDiplayModel
            // 
            this.btnDiplayModel.Name = "btnDiplayModel";
            this.btnDiplayModel.Text = "详细模式";
            this.btnDiplayModel.Click += new System.EventHandler(this.btnDiplayModel_Click);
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
            this.xPages1.EventPaging += new TikTokHelper.V2.Parts.CommonPart.XPages.EventPagingHandler(this.XPages1_EventPaging);
            // 
            // logBox_Com
            // 
            this.logBox_Com.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logBox_Com.Name = "logBox_Com";
            // 
            // wxPage_Account
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "wxPage_Account";
            this.Size = new System.Drawing.Size(1200, 800);
            this.Load += new System.EventHandler(this.ksPage_Account_Load);
            this.VisibleChanged += new System.EventHandler(this.ksPage_Account_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
