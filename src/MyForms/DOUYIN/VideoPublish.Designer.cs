using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class VideoPublish
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn index;
        private DataGridViewTextBoxColumn AccountID;
        private DataGridViewTextBoxColumn NickName;
        private DataGridViewTextBoxColumn UserLogPath;
        private DataGridViewTextBoxColumn CreateDate;
        private DataGridViewTextBoxColumn Week;
        private DataGridViewTextBoxColumn SexName;
        private DataGridViewTextBoxColumn City;
        private DataGridViewTextBoxColumn Following;
        private DataGridViewTextBoxColumn Follower;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn PublishCount;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtAccountInterval;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox RoundTime;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox PublishRounds;
        private MetroFramework.Controls.MetroRadioButton radioNormalPublish;
        private MetroFramework.Controls.MetroRadioButton RadioTimingPublish;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroComboBox cbbAnchorType;
        private MetroFramework.Controls.MetroTextBox tagKeword;
        private MetroFramework.Controls.MetroButton btnSearchTag;
        private MetroFramework.Controls.MetroButton btnClearTag;
        private MetroFramework.Controls.MetroComboBox comTags;
        private MetroFramework.Controls.MetroTextBox tagList;
        private MetroFramework.Controls.MetroTextBox txtShopUrl;
        private MetroFramework.Controls.MetroLabel labTagTips;
        private MetroFramework.Controls.MetroTextBox txtPoiName;
        private MetroFramework.Controls.MetroButton btnStartExecutePublish;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvDouyinAccount = new DataGridView();
            this.index = new DataGridViewTextBoxColumn();
            this.AccountID = new DataGridViewTextBoxColumn();
            this.NickName = new DataGridViewTextBoxColumn();
            this.UserLogPath = new DataGridViewTextBoxColumn();
            this.CreateDate = new DataGridViewTextBoxColumn();
            this.Week = new DataGridViewTextBoxColumn();
            this.SexName = new DataGridViewTextBoxColumn();
            this.City = new DataGridViewTextBoxColumn();
            this.Following = new DataGridViewTextBoxColumn();
            this.Follower = new DataGridViewTextBoxColumn();
            this.Total = new DataGridViewTextBoxColumn();
            this.PublishCount = new DataGridViewTextBoxColumn();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtAccountInterval = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.RoundTime = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.PublishRounds = new MetroFramework.Controls.MetroTextBox();
            this.radioNormalPublish = new MetroFramework.Controls.MetroRadioButton();
            this.RadioTimingPublish = new MetroFramework.Controls.MetroRadioButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.cbbAnchorType = new MetroFramework.Controls.MetroComboBox();
            this.tagKeword = new MetroFramework.Controls.MetroTextBox();
            this.btnSearchTag = new MetroFramework.Controls.MetroButton();
            this.btnClearTag = new MetroFramework.Controls.MetroButton();
            this.comTags = new MetroFramework.Controls.MetroComboBox();
            this.tagList = new MetroFramework.Controls.MetroTextBox();
            this.txtShopUrl = new MetroFramework.Controls.MetroTextBox();
            this.labTagTips = new MetroFramework.Controls.MetroLabel();
            this.txtPoiName = new MetroFramework.Controls.MetroTextBox();
            this.btnStartExecutePublish = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // dgvDouyinAccount
            // 
            this.dgvDouyinAccount.Name = "dgvDouyinAccount";
            this.dgvDouyinAccount.Location = new System.Drawing.Point(20, 60);
            this.dgvDouyinAccount.Size = new System.Drawing.Size(560, 480);
            this.dgvDouyinAccount.AllowUserToAddRows = false;
            this.dgvDouyinAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDouyinAccount.Columns.AddRange(new DataGridViewColumn[] { this.index, this.AccountID, this.NickName, this.UserLogPath, this.CreateDate, this.Week, this.SexName, this.City, this.Following, this.Follower, this.Total, this.PublishCount });
            this.Controls.Add(this.dgvDouyinAccount);
            // 
            // index
            // 
            this.index.Name = "index";
            this.index.HeaderText = "序号";
            // 
            // AccountID
            // 
            this.AccountID.Name = "AccountID";
            this.AccountID.HeaderText = "编号";
            // 
            // NickName
            // 
            this.NickName.Name = "NickName";
            this.NickName.HeaderText = "昵称";
            // 
            // UserLogPath
            // 
            this.UserLogPath.Name = "UserLogPath";
            this.UserLogPath.HeaderText = "日志文件";
            // 
            // CreateDate
            // 
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.HeaderText = "创建时间";
            // 
            // Week
            // 
            this.Week.Name = "Week";
            this.Week.HeaderText = "周数";
            // 
            // SexName
            // 
            this.SexName.Name = "SexName";
            this.SexName.HeaderText = "性别";
            // 
            // City
            // 
            this.City.Name = "City";
            this.City.HeaderText = "城市";
            // 
            // Following
            // 
            this.Following.Name = "Following";
            this.Following.HeaderText = "关注";
            // 
            // Follower
            // 
            this.Follower.Name = "Follower";
            this.Follower.HeaderText = "粉丝";
            // 
            // Total
            // 
            this.Total.Name = "Total";
            this.Total.HeaderText = "作品";
            // 
            // PublishCount
            // 
            this.PublishCount.Name = "PublishCount";
            this.PublishCount.HeaderText = "发布数";
            // 
            // metroLabel1
            // 
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Text = "账号间隔(秒)";
            this.metroLabel1.Location = new System.Drawing.Point(600, 60);
            this.metroLabel1.Size = new System.Drawing.Size(100, 23);
            this.Controls.Add(this.metroLabel1);
            // 
            // txtAccountInterval
            // 
            this.txtAccountInterval.Name = "txtAccountInterval";
            this.txtAccountInterval.Text = "60";
            this.txtAccountInterval.Location = new System.Drawing.Point(710, 60);
            this.txtAccountInterval.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.txtAccountInterval);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Text = "每轮间隔(秒)";
            this.metroLabel2.Location = new System.Drawing.Point(600, 90);
            this.metroLabel2.Size = new System.Drawing.Size(100, 23);
            this.Controls.Add(this.metroLabel2);
            // 
            // RoundTime
            // 
            this.RoundTime.Name = "RoundTime";
            this.RoundTime.Text = "60";
            this.RoundTime.Location = new System.Drawing.Point(710, 90);
            this.RoundTime.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.RoundTime);
            // 
            // metroLabel3
            // 
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Text = "发布轮数";
            this.metroLabel3.Location = new System.Drawing.Point(600, 120);
            this.metroLabel3.Size = new System.Drawing.Size(100, 23);
            this.Controls.Add(this.metroLabel3);
            // 
            // PublishRounds
            // 
            this.PublishRounds.Name = "PublishRounds";
            this.PublishRounds.Text = "1";
            this.PublishRounds.Location = new System.Drawing.Point(710, 120);
            this.PublishRounds.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.PublishRounds);
            // 
            // radioNormalPublish
            // 
            this.radioNormalPublish.Name = "radioNormalPublish";
            this.radioNormalPublish.Text = "普通发布";
            this.radioNormalPublish.Location = new System.Drawing.Point(600, 150);
            this.radioNormalPublish.Size = new System.Drawing.Size(90, 23);
            this.radioNormalPublish.CheckedChanged += new System.EventHandler(this.radioNormalPublish_CheckedChanged);
            this.Controls.Add(this.radioNormalPublish);
            // 
            // RadioTimingPublish
            // 
            this.RadioTimingPublish.Name = "RadioTimingPublish";
            this.RadioTimingPublish.Text = "定时发布";
            this.RadioTimingPublish.Location = new System.Drawing.Point(700, 150);
            this.RadioTimingPublish.Size = new System.Drawing.Size(90, 23);
            this.RadioTimingPublish.CheckedChanged += new System.EventHandler(this.RadioTimingPublish_CheckedChanged);
            this.Controls.Add(this.RadioTimingPublish);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(600, 180);
            this.metroPanel1.Size = new System.Drawing.Size(380, 250);
            this.Controls.Add(this.metroPanel1);
            // 
            // cbbAnchorType
            // 
            this.cbbAnchorType.Name = "cbbAnchorType";
            this.cbbAnchorType.Location = new System.Drawing.Point(0, 0);
            this.cbbAnchorType.Size = new System.Drawing.Size(150, 25);
            this.cbbAnchorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbAnchorType.Items.AddRange(new object[] { "话题", "小程序", "位置", "商品" });
            this.cbbAnchorType.SelectedIndexChanged += new System.EventHandler(this.cbbAnchorType_SelectedIndexChanged);
            this.metroPanel1.Controls.Add(this.cbbAnchorType);
            // 
            // tagKeword
            // 
            this.tagKeword.Name = "tagKeword";
            this.tagKeword.Text = "";
            this.tagKeword.Location = new System.Drawing.Point(0, 35);
            this.tagKeword.Size = new System.Drawing.Size(200, 23);
            this.metroPanel1.Controls.Add(this.tagKeword);
            // 
            // btnSearchTag
            // 
            this.btnSearchTag.Name = "btnSearchTag";
            this.btnSearchTag.Text = "搜索话题";
            this.btnSearchTag.Location = new System.Drawing.Point(210, 35);
            this.btnSearchTag.Size = new System.Drawing.Size(80, 23);
            this.btnSearchTag.Click += new System.EventHandler(this.btnSearchTag_Click);
            this.metroPanel1.Controls.Add(this.btnSearchTag);
            // 
            // btnClearTag
            // 
            this.btnClearTag.Name = "btnClearTag";
            this.btnClearTag.Text = "清除";
            this.btnClearTag.Location = new System.Drawing.Point(295, 35);
            this.btnClearTag.Size = new System.Drawing.Size(70, 23);
            this.btnClearTag.Click += new System.EventHandler(this.btnClearTag_Click);
            this.metroPanel1.Controls.Add(this.btnClearTag);
            // 
            // comTags
            // 
            this.comTags.Name = "comTags";
            this.comTags.Location = new System.Drawing.Point(0, 65);
            this.comTags.Size = new System.Drawing.Size(200, 25);
            this.comTags.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comTags.SelectionChangeCommitted += new System.EventHandler(this.comTags_SelectionChangeCommitted);
            this.metroPanel1.Controls.Add(this.comTags);
            // 
            // tagList
            // 
            this.tagList.Name = "tagList";
            this.tagList.Text = "";
            this.tagList.Location = new System.Drawing.Point(0, 100);
            this.tagList.Size = new System.Drawing.Size(360, 23);
            this.metroPanel1.Controls.Add(this.tagList);
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.Text = "";
            this.txtShopUrl.Location = new System.Drawing.Point(0, 130);
            this.txtShopUrl.Size = new System.Drawing.Size(360, 23);
            this.metroPanel1.Controls.Add(this.txtShopUrl);
            // 
            // labTagTips
            // 
            this.labTagTips.Name = "labTagTips";
            this.labTagTips.Text = "";
            this.labTagTips.Location = new System.Drawing.Point(0, 160);
            this.labTagTips.Size = new System.Drawing.Size(360, 46);
            this.metroPanel1.Controls.Add(this.labTagTips);
            // 
            // txtPoiName
            // 
            this.txtPoiName.Name = "txtPoiName";
            this.txtPoiName.Text = "";
            this.txtPoiName.Location = new System.Drawing.Point(0, 210);
            this.txtPoiName.Size = new System.Drawing.Size(200, 23);
            this.txtPoiName.TextChanged += new System.EventHandler(this.txtPoiName_TextChanged);
            this.metroPanel1.Controls.Add(this.txtPoiName);
            // 
            // btnStartExecutePublish
            // 
            this.btnStartExecutePublish.Name = "btnStartExecutePublish";
            this.btnStartExecutePublish.Text = "开始发布";
            this.btnStartExecutePublish.Location = new System.Drawing.Point(600, 440);
            this.btnStartExecutePublish.Size = new System.Drawing.Size(120, 30);
            this.btnStartExecutePublish.Click += new System.EventHandler(this.btnStartExecutePublish_Click);
            this.Controls.Add(this.btnStartExecutePublish);
            // 
            // VideoPublish
            // 
            this.Name = "VideoPublish";
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Text = "视频发布";
            this.Load += new System.EventHandler(this.VideoPublish_Load);
            this.ResumeLayout(false);
        }
    }
}
