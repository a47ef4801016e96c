namespace TikTokHelper.V2.Forms.Accounts
{
    partial class VideoPush
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioTimingPublish = new MaterialSkin.Controls.MaterialRadioButton();
            this.radioNormalPublish = new MaterialSkin.Controls.MaterialRadioButton();
            this.timing = new System.Windows.Forms.DateTimePicker();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.PublishRounds = new MaterialSkin.Controls.MaterialTextBox2();
            this.RoundTime = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tagList = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnClearTag = new MaterialSkin.Controls.MaterialButton();
            this.tagKeword = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSearchTag = new MaterialSkin.Controls.MaterialButton();
            this.comTags = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtShopUrl = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtAppUrl = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtPoiName = new MaterialSkin.Controls.MaterialTextBox2();
            this.cbbPoi = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAccountInterval = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.btnStartExecutePublish = new MaterialSkin.Controls.MaterialButton();
            this.selPushAccounts = new MaterialSkin.Controls.MaterialButton();
            this.cbbAnchorType = new MaterialSkin.Controls.MaterialComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPoiUrl = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtShopName = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialTextBox21 = new MaterialSkin.Controls.MaterialTextBox2();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtMentionsUid = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtMentions = new MaterialSkin.Controls.MaterialTextBox2();
            this.labAccountNum = new MaterialSkin.Controls.MaterialLabel();
            this.BaseCommentUid = new MaterialSkin.Controls.MaterialTextBox2();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.RadioTimingPublish);
            this.panel1.Controls.Add(this.radioNormalPublish);
            this.panel1.Controls.Add(this.timing);
            this.panel1.Controls.Add(this.materialLabel1);
            this.panel1.Controls.Add(this.materialLabel2);
            this.panel1.Controls.Add(this.PublishRounds);
            this.panel1.Controls.Add(this.RoundTime);
            this.panel1.Controls.Add(this.materialLabel3);
            this.panel1.Controls.Add(this.materialLabel4);
            this.panel1.Location = new System.Drawing.Point(232, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 93);
            this.panel1.TabIndex = 2;
            // 
            // RadioTimingPublish
            // 
            this.RadioTimingPublish.AutoSize = true;
            this.RadioTimingPublish.Checked = true;
            this.RadioTimingPublish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadioTimingPublish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RadioTimingPublish.Depth = 0;
            this.RadioTimingPublish.Location = new System.Drawing.Point(234, 6);
            this.RadioTimingPublish.Margin = new System.Windows.Forms.Padding(0);
            this.RadioTimingPublish.Name = "RadioTimingPublish";
            this.RadioTimingPublish.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(97)))), ((int)(((byte)(235)))));
            this.RadioTimingPublish.Ripple = true;
            this.RadioTimingPublish.Size = new System.Drawing.Size(76, 37);
            this.RadioTimingPublish.TabIndex = 46;
            this.RadioTimingPublish.TabStop = true;
            this.RadioTimingPublish.Text = "定时发布";
            this.RadioTimingPublish.UseVisualStyleBackColor = true;
            this.RadioTimingPublish.CheckedChanged += new System.EventHandler(this.RadioTimingPublish_CheckedChanged);
            // 
            // radioNormalPublish
            // 
            this.radioNormalPublish.AutoSize = true;
            this.radioNormalPublish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioNormalPublish.Depth = 0;
            this.radioNormalPublish.Location = new System.Drawing.Point(152, 6);
            this.radioNormalPublish.Margin = new System.Windows.Forms.Padding(0);
            this.radioNormalPublish.Name = "radioNormalPublish";
            this.radioNormalPublish.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(97)))), ((int)(((byte)(235)))));
            this.radioNormalPublish.Ripple = true;
            this.radioNormalPublish.Size = new System.Drawing.Size(76, 37);
            this.radioNormalPublish.TabIndex = 45;
            this.radioNormalPublish.Text = "马上发布";
            this.radioNormalPublish.UseVisualStyleBackColor = true;
            this.radioNormalPublish.CheckedChanged += new System.EventHandler(this.radioNormalPublish_CheckedChanged);
            // 
            // timing
            // 
            this.timing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.timing.CustomFormat = "HH:mm";
            this.timing.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timing.Location = new System.Drawing.Point(234, 41);
            this.timing.Name = "timing";
            this.timing.ShowUpDown = true;
            this.timing.Size = new System.Drawing.Size(158, 21);
            this.timing.TabIndex = 44;
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel1.Location = new System.Drawing.Point(155, 42);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(56, 19);
            this.materialLabel1.TabIndex = 43;
            this.materialLabel1.Text = "发布时间";
            // 
            // materialLabel2
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel2.Location = new System.Drawing.Point(14, 42);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(56, 19);
            this.materialLabel2.TabIndex = 42;
            this.materialLabel2.Text = "发布轮数";
            // 
            // PublishRounds
            // 
            this.PublishRounds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PublishRounds.Depth = 0;
            this.PublishRounds.Font = new System.Drawing.Font("宋体", 13F);
            this.PublishRounds.Location = new System.Drawing.Point(76, 39);
            this.PublishRounds.MaxLength = 32767;
            this.PublishRounds.MouseState = MaterialSkin.MouseState.OUT;
            this.PublishRounds.Multiline = false;
            this.PublishRounds.Name = "PublishRounds";
            this.PublishRounds.PasswordChar = '\0';
            this.PublishRounds.ReadOnly = false;
            this.PublishRounds.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PublishRounds.SelectedText = "";
            this.PublishRounds.SelectionLength = 0;
            this.PublishRounds.SelectionStart = 0;
            this.PublishRounds.ShortcutsEnabled = true;
            this.PublishRounds.Size = new System.Drawing.Size(74, 23);
            this.PublishRounds.TabIndex = 39;
            this.PublishRounds.TabStop = false;
            this.PublishRounds.Text = "0";
            this.PublishRounds.UseSystemPasswordChar = false;
            this.PublishRounds.WordWrap = true;
            // 
            // RoundTime
            // 
            this.RoundTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RoundTime.Depth = 0;
            this.RoundTime.Font = new System.Drawing.Font("宋体", 13F);
            this.RoundTime.Location = new System.Drawing.Point(76, 65);
            this.RoundTime.MaxLength = 32767;
            this.RoundTime.MouseState = MaterialSkin.MouseState.OUT;
            this.RoundTime.Multiline = false;
            this.RoundTime.Name = "RoundTime";
            this.RoundTime.PasswordChar = '\0';
            this.RoundTime.ReadOnly = false;
            this.RoundTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.RoundTime.SelectedText = "";
            this.RoundTime.SelectionLength = 0;
            this.RoundTime.SelectionStart = 0;
            this.RoundTime.ShortcutsEnabled = true;
            this.RoundTime.Size = new System.Drawing.Size(74, 23);
            this.RoundTime.TabIndex = 41;
            this.RoundTime.TabStop = false;
            this.RoundTime.Text = "1";
            this.RoundTime.UseSystemPasswordChar = false;
            this.RoundTime.WordWrap = true;
            // 
            // materialLabel3
            // 
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.materialLabel3.Location = new System.Drawing.Point(156, 68);
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(52, 19);
            this.materialLabel3.TabIndex = 40;
            this.materialLabel3.Text = "轮发时间";
            // 
            // materialLabel4
            // 
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel4.Location = new System.Drawing.Point(34, 68);
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Size = new System.Drawing.Size(40, 19);
            this.materialLabel4.TabIndex = 39;
            this.materialLabel4.Text = "轮发数";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.tagList);
            this.panel2.Controls.Add(this.btnClearTag);
            this.panel2.Controls.Add(this.tagKeword);
            this.panel2.Controls.Add(this.btnSearchTag);
            this.panel2.Controls.Add(this.comTags);
            this.panel2.Controls.Add(this.materialLabel5);
            this.panel2.Location = new System.Drawing.Point(232, 322);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(430, 98);
            this.panel2.TabIndex = 4;
            // 
            // tagList
            // 
            this.tagList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tagList.Depth = 0;
            this.tagList.Font = new System.Drawing.Font("宋体", 13F);
            this.tagList.Location = new System.Drawing.Point(80, 3);
            this.tagList.MaxLength = 32767;
            this.tagList.MouseState = MaterialSkin.MouseState.OUT;
            this.tagList.Multiline = false;
            this.tagList.Name = "tagList";
            this.tagList.PasswordChar = '\0';
            this.tagList.ReadOnly = false;
            this.tagList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tagList.SelectedText = "";
            this.tagList.SelectionLength = 0;
            this.tagList.SelectionStart = 0;
            this.tagList.ShortcutsEnabled = true;
            this.tagList.Size = new System.Drawing.Size(343, 23);
            this.tagList.TabIndex = 35;
            this.tagList.TabStop = false;
            this.tagList.Text = "#测试视频";
            this.tagList.UseSystemPasswordChar = false;
            this.tagList.WordWrap = true;
            // 
            // btnClearTag
            // 
            this.btnClearTag.AutoSize = false;
            this.btnClearTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearTag.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnClearTag.Depth = 0;
            this.btnClearTag.Font = new System.Drawing.Font("宋体", 13F);
            this.btnClearTag.Location = new System.Drawing.Point(368, 60);
            this.btnClearTag.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnClearTag.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnClearTag.Name = "btnClearTag";
            this.btnClearTag.Primary = true;
            this.btnClearTag.Size = new System.Drawing.Size(55, 35);
            this.btnClearTag.TabIndex = 37;
            this.btnClearTag.Text = "清空";
            this.btnClearTag.UseVisualStyleBackColor = true;
            this.btnClearTag.Click += new System.EventHandler(this.btnClearTag_Click);
            // 
            // tagKeword
            // 
            this.tagKeword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tagKeword.Depth = 0;
            this.tagKeword.Font = new System.Drawing.Font("宋体", 13F);
            this.tagKeword.Location = new System.Drawing.Point(80, 31);
            this.tagKeword.MaxLength = 32767;
            this.tagKeword.MouseState = MaterialSkin.MouseState.OUT;
            this.tagKeword.Multiline = false;
            this.tagKeword.Name = "tagKeword";
            this.tagKeword.PasswordChar = '\0';
            this.tagKeword.ReadOnly = false;
            this.tagKeword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tagKeword.SelectedText = "";
            this.tagKeword.SelectionLength = 0;
            this.tagKeword.SelectionStart = 0;
            this.tagKeword.ShortcutsEnabled = true;
            this.tagKeword.Size = new System.Drawing.Size(219, 23);
            this.tagKeword.TabIndex = 36;
            this.tagKeword.TabStop = false;
            this.tagKeword.Text = "驾校";
            this.tagKeword.UseSystemPasswordChar = false;
            this.tagKeword.WordWrap = true;
            // 
            // btnSearchTag
            // 
            this.btnSearchTag.AutoSize = false;
            this.btnSearchTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSearchTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchTag.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSearchTag.Depth = 0;
            this.btnSearchTag.Font = new System.Drawing.Font("宋体", 13F);
            this.btnSearchTag.Location = new System.Drawing.Point(304, 30);
            this.btnSearchTag.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSearchTag.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSearchTag.Name = "btnSearchTag";
            this.btnSearchTag.Primary = true;
            this.btnSearchTag.Size = new System.Drawing.Size(119, 27);
            this.btnSearchTag.TabIndex = 33;
            this.btnSearchTag.Text = "关键词搜索";
            this.btnSearchTag.UseVisualStyleBackColor = true;
            this.btnSearchTag.Click += new System.EventHandler(this.btnSearchTag_Click);
            // 
            // comTags
            // 
            this.comTags.AutoResize = false;
            this.comTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comTags.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comTags.Depth = 0;
            this.comTags.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comTags.DropDownHeight = 174;
            this.comTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comTags.DropDownWidth = 121;
            this.comTags.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.comTags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comTags.FormattingEnabled = true;
            this.comTags.IntegralHeight = false;
            this.comTags.ItemHeight = 29;
            this.comTags.Location = new System.Drawing.Point(80, 62);
            this.comTags.MaxDropDownItems = 4;
            this.comTags.MouseState = MaterialSkin.MouseState.OUT;
            this.comTags.Name = "comTags";
            this.comTags.Size = new System.Drawing.Size(276, 35);
            this.comTags.StartIndex = 0;
            this.comTags.TabIndex = 34;
            this.comTags.UseTallSize = false;
            this.comTags.SelectionChangeCommitted += new System.EventHandler(this.comTags_SelectionChangeCommitted);
            // 
            // materialLabel5
            // 
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel5.Location = new System.Drawing.Point(2, 8);
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(72, 19);
            this.materialLabel5.TabIndex = 28;
            this.materialLabel5.Text = "视频话题：";
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtShopUrl.Depth = 0;
            this.txtShopUrl.Font = new System.Drawing.Font("宋体", 13F);
            this.txtShopUrl.Location = new System.Drawing.Point(81, 3);
            this.txtShopUrl.MaxLength = 32767;
            this.txtShopUrl.MouseState = MaterialSkin.MouseState.OUT;
            this.txtShopUrl.Multiline = false;
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.PasswordChar = '\0';
            this.txtShopUrl.ReadOnly = false;
            this.txtShopUrl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtShopUrl.SelectedText = "";
            this.txtShopUrl.SelectionLength = 0;
            this.txtShopUrl.SelectionStart = 0;
            this.txtShopUrl.ShortcutsEnabled = true;
            this.txtShopUrl.Size = new System.Drawing.Size(343, 23);
            this.txtShopUrl.TabIndex = 29;
            this.txtShopUrl.TabStop = false;
            this.txtShopUrl.Text = "http://shop.example/item/";
            this.txtShopUrl.UseSystemPasswordChar = false;
            this.txtShopUrl.WordWrap = true;
            // 
            // txtAppUrl
            // 
            this.txtAppUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtAppUrl.Depth = 0;
            this.txtAppUrl.Font = new System.Drawing.Font("宋体", 13F);
            this.txtAppUrl.Location = new System.Drawing.Point(81, 27);
            this.txtAppUrl.MaxLength = 32767;
            this.txtAppUrl.MouseState = MaterialSkin.MouseState.OUT;
            this.txtAppUrl.Multiline = false;
            this.txtAppUrl.Name = "txtAppUrl";
            this.txtAppUrl.PasswordChar = '\0';
            this.txtAppUrl.ReadOnly = false;
            this.txtAppUrl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAppUrl.SelectedText = "";
            this.txtAppUrl.SelectionLength = 0;
            this.txtAppUrl.SelectionStart = 0;
            this.txtAppUrl.ShortcutsEnabled = true;
            this.txtAppUrl.Size = new System.Drawing.Size(343, 23);
            this.txtAppUrl.TabIndex = 30;
            this.txtAppUrl.TabStop = false;
            this.txtAppUrl.Text = "点我进入驾校";
            this.txtAppUrl.UseSystemPasswordChar = false;
            this.txtAppUrl.WordWrap = true;
            // 
            // txtPoiName
            // 
            this.txtPoiName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtPoiName.Depth = 0;
            this.txtPoiName.Font = new System.Drawing.Font("宋体", 13F);
            this.txtPoiName.Location = new System.Drawing.Point(82, 3);
            this.txtPoiName.MaxLength = 32767;
            this.txtPoiName.MouseState = MaterialSkin.MouseState.OUT;
            this.txtPoiName.Multiline = false;
            this.txtPoiName.Name = "txtPoiName";
            this.txtPoiName.PasswordChar = '\0';
            this.txtPoiName.ReadOnly = false;
            this.txtPoiName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPoiName.SelectedText = "";
            this.txtPoiName.SelectionLength = 0;
            this.txtPoiName.SelectionStart = 0;
            this.txtPoiName.ShortcutsEnabled = true;
            this.txtPoiName.Size = new System.Drawing.Size(343, 23);
            this.txtPoiName.TabIndex = 31;
            this.txtPoiName.TabStop = false;
            this.txtPoiName.UseSystemPasswordChar = false;
            this.txtPoiName.WordWrap = true;
            this.txtPoiName.TextChanged += new System.EventHandler(this.txtPoiName_TextChanged);
            this.txtShopUrl.DoubleClick += new System.EventHandler(this.txtShopUrl_DoubleClick);
            // 
            // cbbPoi
            // 
            this.cbbPoi.AutoResize = false;
            this.cbbPoi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbbPoi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbPoi.Depth = 0;
            this.cbbPoi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbbPoi.DropDownHeight = 174;
            this.cbbPoi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbbPoi.DropDownWidth = 121;
            this.cbbPoi.Font = new System.Drawing.Font("宋体", 13F);
            this.cbbPoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbbPoi.FormattingEnabled = true;
            this.cbbPoi.IntegralHeight = false;
            this.cbbPoi.ItemHeight = 29;
            this.cbbPoi.Location = new System.Drawing.Point(82, 30);
            this.cbbPoi.MaxDropDownItems = 10;
            this.cbbPoi.MouseState = MaterialSkin.MouseState.OUT;
            this.cbbPoi.Name = "cbbPoi";
            this.cbbPoi.Size = new System.Drawing.Size(343, 35);
            this.cbbPoi.StartIndex = 0;
            this.cbbPoi.TabIndex = 37;
            this.cbbPoi.UseTallSize = false;
            // 
            // materialLabel6
            // 
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel6.Location = new System.Drawing.Point(40, 36);
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Size = new System.Drawing.Size(24, 19);
            this.materialLabel6.TabIndex = 33;
            this.materialLabel6.Text = "标识";
            // 
            // txtAccountInterval
            // 
            this.txtAccountInterval.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtAccountInterval.Depth = 0;
            this.txtAccountInterval.Font = new System.Drawing.Font("宋体", 13F);
            this.txtAccountInterval.Location = new System.Drawing.Point(325, 34);
            this.txtAccountInterval.MaxLength = 32767;
            this.txtAccountInterval.MouseState = MaterialSkin.MouseState.OUT;
            this.txtAccountInterval.Multiline = false;
            this.txtAccountInterval.Name = "txtAccountInterval";
            this.txtAccountInterval.PasswordChar = '\0';
            this.txtAccountInterval.ReadOnly = false;
            this.txtAccountInterval.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAccountInterval.SelectedText = "";
            this.txtAccountInterval.SelectionLength = 0;
            this.txtAccountInterval.SelectionStart = 0;
            this.txtAccountInterval.ShortcutsEnabled = true;
            this.txtAccountInterval.Size = new System.Drawing.Size(100, 23);
            this.txtAccountInterval.TabIndex = 36;
            this.txtAccountInterval.TabStop = false;
            this.txtAccountInterval.Text = "0";
            this.txtAccountInterval.UseSystemPasswordChar = false;
            this.txtAccountInterval.WordWrap = true;
            // 
            // materialLabel7
            // 
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.materialLabel7.Location = new System.Drawing.Point(234, 36);
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Size = new System.Drawing.Size(96, 19);
            this.materialLabel7.TabIndex = 37;
            this.materialLabel7.Text = "账号轮发数量";
            // 
            // btnStartExecutePublish
            // 
            this.btnStartExecutePublish.AutoSize = false;
            this.btnStartExecutePublish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStartExecutePublish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartExecutePublish.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.High;
            this.btnStartExecutePublish.Depth = 0;
            this.btnStartExecutePublish.Font = new System.Drawing.Font("宋体", 13F);
            this.btnStartExecutePublish.Location = new System.Drawing.Point(435, 426);
            this.btnStartExecutePublish.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnStartExecutePublish.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStartExecutePublish.Name = "btnStartExecutePublish";
            this.btnStartExecutePublish.Primary = true;
            this.btnStartExecutePublish.Size = new System.Drawing.Size(102, 30);
            this.btnStartExecutePublish.TabIndex = 34;
            this.btnStartExecutePublish.Text = "开始发布";
            this.btnStartExecutePublish.UseVisualStyleBackColor = true;
            this.btnStartExecutePublish.Click += new System.EventHandler(this.btnStartExecutePublish_Click);
            // 
            // selPushAccounts
            // 
            this.selPushAccounts.AutoSize = false;
            this.selPushAccounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.selPushAccounts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selPushAccounts.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.selPushAccounts.Depth = 0;
            this.selPushAccounts.Font = new System.Drawing.Font("宋体", 13F);
            this.selPushAccounts.Location = new System.Drawing.Point(233, 426);
            this.selPushAccounts.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.selPushAccounts.MouseState = MaterialSkin.MouseState.HOVER;
            this.selPushAccounts.Name = "selPushAccounts";
            this.selPushAccounts.Primary = false;
            this.selPushAccounts.Size = new System.Drawing.Size(117, 30);
            this.selPushAccounts.TabIndex = 27;
            this.selPushAccounts.Text = "选择发布账号";
            this.selPushAccounts.UseVisualStyleBackColor = true;
            this.selPushAccounts.Click += new System.EventHandler(this.selPushAccounts_Click);
            // 
            // cbbAnchorType
            // 
            this.cbbAnchorType.AutoResize = false;
            this.cbbAnchorType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbbAnchorType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbAnchorType.Depth = 0;
            this.cbbAnchorType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbbAnchorType.DropDownHeight = 174;
            this.cbbAnchorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbbAnchorType.DropDownWidth = 121;
            this.cbbAnchorType.Font = new System.Drawing.Font("宋体", 13F);
            this.cbbAnchorType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbbAnchorType.FormattingEnabled = true;
            this.cbbAnchorType.IntegralHeight = false;
            this.cbbAnchorType.ItemHeight = 29;
            this.cbbAnchorType.Items.AddRange(new object[] {
            "",
            "POI",
            "普通链接"});
            this.cbbAnchorType.Location = new System.Drawing.Point(74, 33);
            this.cbbAnchorType.MaxDropDownItems = 4;
            this.cbbAnchorType.MouseState = MaterialSkin.MouseState.OUT;
            this.cbbAnchorType.Name = "cbbAnchorType";
            this.cbbAnchorType.Size = new System.Drawing.Size(93, 35);
            this.cbbAnchorType.StartIndex = 0;
            this.cbbAnchorType.TabIndex = 32;
            this.cbbAnchorType.UseTallSize = false;
            this.cbbAnchorType.SelectedIndexChanged += new System.EventHandler(this.cbbAnchorType_SelectedIndexChanged_1);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.txtPoiUrl);
            this.panel3.Controls.Add(this.txtShopName);
            this.panel3.Controls.Add(this.materialLabel7);
            this.panel3.Controls.Add(this.cbbPoi);
            this.panel3.Controls.Add(this.materialTextBox21);
            this.panel3.Controls.Add(this.cbbAnchorType);
            this.panel3.Controls.Add(this.materialLabel6);
            this.panel3.Controls.Add(this.txtPoiName);
            this.panel3.Controls.Add(this.txtAccountInterval);
            this.panel3.Location = new System.Drawing.Point(232, 222);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(430, 99);
            this.panel3.TabIndex = 3;
            // 
            // txtPoiUrl
            // 
            this.txtPoiUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtPoiUrl.Depth = 0;
            this.txtPoiUrl.Font = new System.Drawing.Font("宋体", 13F);
            this.txtPoiUrl.Location = new System.Drawing.Point(82, 66);
            this.txtPoiUrl.MaxLength = 32767;
            this.txtPoiUrl.MouseState = MaterialSkin.MouseState.OUT;
            this.txtPoiUrl.Multiline = false;
            this.txtPoiUrl.Name = "txtPoiUrl";
            this.txtPoiUrl.PasswordChar = '\0';
            this.txtPoiUrl.ReadOnly = false;
            this.txtPoiUrl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPoiUrl.SelectedText = "";
            this.txtPoiUrl.SelectionLength = 0;
            this.txtPoiUrl.SelectionStart = 0;
            this.txtPoiUrl.ShortcutsEnabled = true;
            this.txtPoiUrl.Size = new System.Drawing.Size(343, 23);
            this.txtPoiUrl.TabIndex = 40;
            this.txtPoiUrl.TabStop = false;
            this.txtPoiUrl.UseSystemPasswordChar = false;
            this.txtPoiUrl.WordWrap = true;
            // 
            // txtShopName
            // 
            this.txtShopName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtShopName.Depth = 0;
            this.txtShopName.Font = new System.Drawing.Font("宋体", 13F);
            this.txtShopName.Location = new System.Drawing.Point(82, 3);
            this.txtShopName.MaxLength = 32767;
            this.txtShopName.MouseState = MaterialSkin.MouseState.OUT;
            this.txtShopName.Multiline = false;
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.PasswordChar = '\0';
            this.txtShopName.ReadOnly = false;
            this.txtShopName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtShopName.SelectedText = "";
            this.txtShopName.SelectionLength = 0;
            this.txtShopName.SelectionStart = 0;
            this.txtShopName.ShortcutsEnabled = true;
            this.txtShopName.Size = new System.Drawing.Size(343, 23);
            this.txtShopName.TabIndex = 38;
            this.txtShopName.TabStop = false;
            this.txtShopName.UseSystemPasswordChar = false;
            this.txtShopName.WordWrap = true;
            // 
            // materialTextBox21
            // 
            this.materialTextBox21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.materialTextBox21.Depth = 0;
            this.materialTextBox21.Font = new System.Drawing.Font("宋体", 13F);
            this.materialTextBox21.Location = new System.Drawing.Point(81, 69);
            this.materialTextBox21.MaxLength = 32767;
            this.materialTextBox21.MouseState = MaterialSkin.MouseState.OUT;
            this.materialTextBox21.Multiline = false;
            this.materialTextBox21.Name = "materialTextBox21";
            this.materialTextBox21.PasswordChar = '\0';
            this.materialTextBox21.ReadOnly = false;
            this.materialTextBox21.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.materialTextBox21.SelectedText = "";
            this.materialTextBox21.SelectionLength = 0;
            this.materialTextBox21.SelectionStart = 0;
            this.materialTextBox21.ShortcutsEnabled = true;
            this.materialTextBox21.Size = new System.Drawing.Size(343, 23);
            this.materialTextBox21.TabIndex = 39;
            this.materialTextBox21.TabStop = false;
            this.materialTextBox21.Text = "震惊";
            this.materialTextBox21.UseSystemPasswordChar = false;
            this.materialTextBox21.WordWrap = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.txtShopUrl);
            this.panel4.Controls.Add(this.txtAppUrl);
            this.panel4.Controls.Add(this.txtMentionsUid);
            this.panel4.Controls.Add(this.txtMentions);
            this.panel4.Location = new System.Drawing.Point(232, 14);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(430, 105);
            this.panel4.TabIndex = 1;
            // 
            // txtMentionsUid
            // 
            this.txtMentionsUid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtMentionsUid.Depth = 0;
            this.txtMentionsUid.Font = new System.Drawing.Font("宋体", 13F);
            this.txtMentionsUid.Location = new System.Drawing.Point(81, 74);
            this.txtMentionsUid.MaxLength = 32767;
            this.txtMentionsUid.MouseState = MaterialSkin.MouseState.OUT;
            this.txtMentionsUid.Multiline = false;
            this.txtMentionsUid.Name = "txtMentionsUid";
            this.txtMentionsUid.PasswordChar = '\0';
            this.txtMentionsUid.ReadOnly = true;
            this.txtMentionsUid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMentionsUid.SelectedText = "";
            this.txtMentionsUid.SelectionLength = 0;
            this.txtMentionsUid.SelectionStart = 0;
            this.txtMentionsUid.ShortcutsEnabled = true;
            this.txtMentionsUid.Size = new System.Drawing.Size(343, 23);
            this.txtMentionsUid.TabIndex = 42;
            this.txtMentionsUid.TabStop = false;
            this.txtMentionsUid.Text = "0";
            this.txtMentionsUid.UseSystemPasswordChar = false;
            this.txtMentionsUid.Visible = false;
            this.txtMentionsUid.WordWrap = true;
            // 
            // txtMentions
            // 
            this.txtMentions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtMentions.Depth = 0;
            this.txtMentions.Font = new System.Drawing.Font("宋体", 13F);
            this.txtMentions.Location = new System.Drawing.Point(81, 51);
            this.txtMentions.MaxLength = 32767;
            this.txtMentions.MouseState = MaterialSkin.MouseState.OUT;
            this.txtMentions.Multiline = false;
            this.txtMentions.Name = "txtMentions";
            this.txtMentions.PasswordChar = '\0';
            this.txtMentions.ReadOnly = false;
            this.txtMentions.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMentions.SelectedText = "";
            this.txtMentions.SelectionLength = 0;
            this.txtMentions.SelectionStart = 0;
            this.txtMentions.ShortcutsEnabled = true;
            this.txtMentions.Size = new System.Drawing.Size(343, 23);
            this.txtMentions.TabIndex = 41;
            this.txtMentions.TabStop = false;
            this.txtMentions.UseSystemPasswordChar = false;
            this.txtMentions.WordWrap = true;
            // 
            // VideoPush
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(900, 467);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnStartExecutePublish);
            this.Controls.Add(this.selPushAccounts);
            // 
            // labAccountNum
            // 
            this.labAccountNum.Location = new System.Drawing.Point(40, 434);
            this.labAccountNum.Name = "labAccountNum";
            this.labAccountNum.Size = new System.Drawing.Size(180, 19);
            this.labAccountNum.Text = "已选 0 个";
            this.Controls.Add(this.labAccountNum);
            // 
            // BaseCommentUid
            // 
            this.BaseCommentUid.Location = new System.Drawing.Point(680, 14);
            this.BaseCommentUid.Name = "BaseCommentUid";
            this.BaseCommentUid.Size = new System.Drawing.Size(200, 36);
            this.BaseCommentUid.Text = "";
            this.Controls.Add(this.BaseCommentUid);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "VideoPush";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "单账号发布";
            this.Load += new System.EventHandler(this.VideoPush_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private MaterialSkin.Controls.MaterialButton selPushAccounts;
        private MaterialSkin.Controls.MaterialComboBox cbbAnchorType;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialTextBox2 txtAccountInterval;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialButton btnStartExecutePublish;
        private MaterialSkin.Controls.MaterialComboBox cbbPoi;
        private MaterialSkin.Controls.MaterialTextBox2 txtShopUrl;
        private MaterialSkin.Controls.MaterialTextBox2 txtAppUrl;
        private MaterialSkin.Controls.MaterialTextBox2 txtPoiName;
        private MaterialSkin.Controls.MaterialTextBox2 tagList;
        private MaterialSkin.Controls.MaterialButton btnClearTag;
        private MaterialSkin.Controls.MaterialTextBox2 tagKeword;
        private MaterialSkin.Controls.MaterialButton btnSearchTag;
        private MaterialSkin.Controls.MaterialComboBox comTags;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialTextBox2 materialTextBox21;
        private MaterialSkin.Controls.MaterialTextBox2 RoundTime;
        private MaterialSkin.Controls.MaterialTextBox2 PublishRounds;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private System.Windows.Forms.DateTimePicker timing;
        private MaterialSkin.Controls.MaterialRadioButton RadioTimingPublish;
        private MaterialSkin.Controls.MaterialRadioButton radioNormalPublish;
        private System.Windows.Forms.Panel panel4;
        private MaterialSkin.Controls.MaterialTextBox2 txtMentionsUid;
        private MaterialSkin.Controls.MaterialTextBox2 txtMentions;
        private MaterialSkin.Controls.MaterialTextBox2 txtPoiUrl;
        private MaterialSkin.Controls.MaterialTextBox2 txtShopName;
        private MaterialSkin.Controls.MaterialLabel labAccountNum;
        private MaterialSkin.Controls.MaterialTextBox2 BaseCommentUid;
    }
}
