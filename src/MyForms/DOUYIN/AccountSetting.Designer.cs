using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class AccountSetting
    {
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private ListBox litbox_Log;
        private ContextMenuStrip AccountListRightMenu;
        private MetroFramework.Controls.MetroComboBox cbbCategory;
        private MetroFramework.Controls.MetroButton btnCategory;
        private MetroFramework.Controls.MetroButton btnUpdate;
        private MetroFramework.Controls.MetroButton btnPublish;
        private MetroFramework.Controls.MetroButton btn_AddCookieAccount;
        private MetroFramework.Controls.MetroButton btn_RefList;
        private MetroFramework.Controls.MetroButton btnFilterDouyin;
        private MetroFramework.Controls.MetroButton btnAll;
        private MetroFramework.Controls.MetroButton btnSelAll;
        private MetroFramework.Controls.MetroGrid dv1;
        private DataGridViewTextBoxColumn col_Id;
        private DataGridViewTextBoxColumn col_douyinName;
        private DataGridViewTextBoxColumn col_uid;
        private DataGridViewTextBoxColumn col_fans;
        private DataGridViewTextBoxColumn col_needRemove;
        private DataGridViewTextBoxColumn col_category;
        private DataGridViewTextBoxColumn col_schedule;
        private DataGridViewTextBoxColumn col_del;
        private DataGridViewTextBoxColumn col_videoDir;
        private ToolStripMenuItem awemeQuery;
        private ToolStripMenuItem ScanAddDouyinAccount;
        private ToolStripMenuItem videoDir;
        private ToolStripMenuItem AccountSetConfig;
        private ToolStripMenuItem checkLogin;
        private ToolStripMenuItem updateAccountInfo;
        private ToolStripMenuItem delDouYinAccount;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.cbbCategory = new MetroFramework.Controls.MetroComboBox();
            this.btnCategory = new MetroFramework.Controls.MetroButton();
            this.btnUpdate = new MetroFramework.Controls.MetroButton();
            this.btnPublish = new MetroFramework.Controls.MetroButton();
            this.btn_AddCookieAccount = new MetroFramework.Controls.MetroButton();
            this.btn_RefList = new MetroFramework.Controls.MetroButton();
            this.btnFilterDouyin = new MetroFramework.Controls.MetroButton();
            this.btnAll = new MetroFramework.Controls.MetroButton();
            this.btnSelAll = new MetroFramework.Controls.MetroButton();
            this.dv1 = new MetroFramework.Controls.MetroGrid();
            this.col_Id = new DataGridViewTextBoxColumn();
            this.col_douyinName = new DataGridViewTextBoxColumn();
            this.col_uid = new DataGridViewTextBoxColumn();
            this.col_fans = new DataGridViewTextBoxColumn();
            this.col_needRemove = new DataGridViewTextBoxColumn();
            this.col_category = new DataGridViewTextBoxColumn();
            this.col_schedule = new DataGridViewTextBoxColumn();
            this.col_del = new DataGridViewTextBoxColumn();
            this.col_videoDir = new DataGridViewTextBoxColumn();
            this.litbox_Log = new ListBox();
            this.AccountListRightMenu = new ContextMenuStrip(this.components);
            this.awemeQuery = new ToolStripMenuItem();
            this.ScanAddDouyinAccount = new ToolStripMenuItem();
            this.videoDir = new ToolStripMenuItem();
            this.AccountSetConfig = new ToolStripMenuItem();
            this.checkLogin = new ToolStripMenuItem();
            this.updateAccountInfo = new ToolStripMenuItem();
            this.delDouYinAccount = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Size = new System.Drawing.Size(1000, 45);
            this.metroPanel1.Dock = DockStyle.Top;
            this.Controls.Add(this.metroPanel1);
            // 
            // cbbCategory
            // 
            this.cbbCategory.Name = "cbbCategory";
            this.cbbCategory.Location = new System.Drawing.Point(10, 10);
            this.cbbCategory.Size = new System.Drawing.Size(120, 25);
            this.cbbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 14; i++) this.cbbCategory.Items.Add("分类" + i);
            this.metroPanel1.Controls.Add(this.cbbCategory);
            // 
            // btnCategory
            // 
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Text = "分配分类";
            this.btnCategory.Location = new System.Drawing.Point(140, 10);
            this.btnCategory.Size = new System.Drawing.Size(80, 25);
            this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
            this.metroPanel1.Controls.Add(this.btnCategory);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Text = "保存分类";
            this.btnUpdate.Location = new System.Drawing.Point(225, 10);
            this.btnUpdate.Size = new System.Drawing.Size(80, 25);
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.metroPanel1.Controls.Add(this.btnUpdate);
            // 
            // btnPublish
            // 
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Text = "批量投稿";
            this.btnPublish.Location = new System.Drawing.Point(310, 10);
            this.btnPublish.Size = new System.Drawing.Size(80, 25);
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            this.metroPanel1.Controls.Add(this.btnPublish);
            // 
            // btn_AddCookieAccount
            // 
            this.btn_AddCookieAccount.Name = "btn_AddCookieAccount";
            this.btn_AddCookieAccount.Text = "Cookie添加";
            this.btn_AddCookieAccount.Location = new System.Drawing.Point(395, 10);
            this.btn_AddCookieAccount.Size = new System.Drawing.Size(90, 25);
            this.btn_AddCookieAccount.Click += new System.EventHandler(this.btn_AddCookieAccount_Click);
            this.metroPanel1.Controls.Add(this.btn_AddCookieAccount);
            // 
            // btn_RefList
            // 
            this.btn_RefList.Name = "btn_RefList";
            this.btn_RefList.Text = "刷新";
            this.btn_RefList.Location = new System.Drawing.Point(490, 10);
            this.btn_RefList.Size = new System.Drawing.Size(70, 25);
            this.btn_RefList.Click += new System.EventHandler(this.btn_RefList_Click);
            this.metroPanel1.Controls.Add(this.btn_RefList);
            // 
            // btnFilterDouyin
            // 
            this.btnFilterDouyin.Name = "btnFilterDouyin";
            this.btnFilterDouyin.Text = "选中待清理";
            this.btnFilterDouyin.Location = new System.Drawing.Point(565, 10);
            this.btnFilterDouyin.Size = new System.Drawing.Size(90, 25);
            this.btnFilterDouyin.Click += new System.EventHandler(this.btnFilterDouyin_Click);
            this.metroPanel1.Controls.Add(this.btnFilterDouyin);
            // 
            // btnAll
            // 
            this.btnAll.Name = "btnAll";
            this.btnAll.Text = "全部";
            this.btnAll.Location = new System.Drawing.Point(660, 10);
            this.btnAll.Size = new System.Drawing.Size(70, 25);
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            this.metroPanel1.Controls.Add(this.btnAll);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Text = "全选";
            this.btnSelAll.Location = new System.Drawing.Point(735, 10);
            this.btnSelAll.Size = new System.Drawing.Size(80, 25);
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            this.metroPanel1.Controls.Add(this.btnSelAll);
            // 
            // dv1
            // 
            this.dv1.Name = "dv1";
            this.dv1.Location = new System.Drawing.Point(0, 45);
            this.dv1.Size = new System.Drawing.Size(1000, 420);
            this.dv1.AllowUserToAddRows = false;
            this.dv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dv1.ContextMenuStrip = this.AccountListRightMenu;
            this.dv1.Dock = DockStyle.Fill;
            this.dv1.Columns.AddRange(new DataGridViewColumn[] { this.col_Id, this.col_douyinName, this.col_uid, this.col_fans, this.col_needRemove, this.col_category, this.col_schedule, this.col_del, this.col_videoDir });
            this.dv1.BringToFront();
            this.dv1.CellClick += new DataGridViewCellEventHandler(this.Dv1_CellClick);
            this.dv1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dv1_CellMouseDown);
            this.dv1.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dv1_CellContentDoubleClick);
            this.Controls.Add(this.dv1);
            // 
            // col_Id
            // 
            this.col_Id.Name = "col_Id";
            this.col_Id.HeaderText = "编号";
            this.col_Id.DataPropertyName = "Id";
            // 
            // col_douyinName
            // 
            this.col_douyinName.Name = "col_douyinName";
            this.col_douyinName.HeaderText = "昵称";
            this.col_douyinName.DataPropertyName = "AccountNickName";
            // 
            // col_uid
            // 
            this.col_uid.Name = "col_uid";
            this.col_uid.HeaderText = "抖音号";
            this.col_uid.DataPropertyName = "DouYinUID";
            // 
            // col_fans
            // 
            this.col_fans.Name = "col_fans";
            this.col_fans.HeaderText = "粉丝";
            this.col_fans.DataPropertyName = "DouYin_Follower_Count";
            // 
            // col_needRemove
            // 
            this.col_needRemove.Name = "col_needRemove";
            this.col_needRemove.HeaderText = "待清理";
            this.col_needRemove.DataPropertyName = "needRemove";
            // 
            // col_category
            // 
            this.col_category.Name = "col_category";
            this.col_category.HeaderText = "分类";
            this.col_category.DataPropertyName = "work_domain";
            // 
            // col_schedule
            // 
            this.col_schedule.Name = "col_schedule";
            this.col_schedule.HeaderText = "定时配置";
            this.col_schedule.DataPropertyName = "rs_ScheduleCfg";
            // 
            // col_del
            // 
            this.col_del.Name = "col_del";
            this.col_del.HeaderText = "删除";
            this.col_del.DataPropertyName = "is_del";
            // 
            // col_videoDir
            // 
            this.col_videoDir.Name = "col_videoDir";
            this.col_videoDir.HeaderText = "视频文件夹";
            this.col_videoDir.DataPropertyName = "videoDir";
            // 
            // litbox_Log
            // 
            this.litbox_Log.Name = "litbox_Log";
            this.litbox_Log.Location = new System.Drawing.Point(0, 465);
            this.litbox_Log.Size = new System.Drawing.Size(1000, 120);
            this.litbox_Log.Dock = DockStyle.Bottom;
            this.Controls.Add(this.litbox_Log);
            // 
            // AccountListRightMenu
            // 
            this.AccountListRightMenu.Name = "AccountListRightMenu";
            this.AccountListRightMenu.Items.AddRange(new ToolStripItem[] { this.awemeQuery, this.ScanAddDouyinAccount, this.videoDir, this.AccountSetConfig, this.checkLogin, this.updateAccountInfo, this.delDouYinAccount });
            // 
            // awemeQuery
            // 
            this.awemeQuery.Name = "awemeQuery";
            this.awemeQuery.Text = "作品查询";
            this.awemeQuery.Click += new System.EventHandler(this.awemeQuery_Click);
            // 
            // ScanAddDouyinAccount
            // 
            this.ScanAddDouyinAccount.Name = "ScanAddDouyinAccount";
            this.ScanAddDouyinAccount.Text = "扫码添加账号";
            this.ScanAddDouyinAccount.Click += new System.EventHandler(this.ScanAddDouyinAccount_Click);
            // 
            // videoDir
            // 
            this.videoDir.Name = "videoDir";
            this.videoDir.Text = "设置视频文件夹";
            this.videoDir.Click += new System.EventHandler(this.videoDir_Click);
            // 
            // AccountSetConfig
            // 
            this.AccountSetConfig.Name = "AccountSetConfig";
            this.AccountSetConfig.Text = "定时配置";
            this.AccountSetConfig.Click += new System.EventHandler(this.AccountSetConfig_Click);
            // 
            // checkLogin
            // 
            this.checkLogin.Name = "checkLogin";
            this.checkLogin.Text = "检测登录";
            this.checkLogin.Click += new System.EventHandler(this.checkLogin_Click);
            // 
            // updateAccountInfo
            // 
            this.updateAccountInfo.Name = "updateAccountInfo";
            this.updateAccountInfo.Text = "更新账号信息";
            this.updateAccountInfo.Click += new System.EventHandler(this.updateAccountInfo_Click);
            // 
            // delDouYinAccount
            // 
            this.delDouYinAccount.Name = "delDouYinAccount";
            this.delDouYinAccount.Text = "删除账号";
            this.delDouYinAccount.Click += new System.EventHandler(this.delDouYinAccount_Click);
            // 
            // AccountSetting
            // 
            this.Name = "AccountSetting";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.AccountSetting_Load);
            this.ResumeLayout(false);
        }
    }
}
