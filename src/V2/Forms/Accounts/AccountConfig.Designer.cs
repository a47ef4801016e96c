namespace TikTokHelper.V2.Forms.Accounts
{
    partial class AccountConfig
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.labDouyinName = new MaterialSkin.Controls.MaterialLabel();
            this.labDouyinAccountId = new MaterialSkin.Controls.MaterialLabel();
            this.txtVideoFolder = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtTitleFolder = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtRemark = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSelectVideoFolder = new MaterialSkin.Controls.MaterialButton();
            this.btnSelectTItleFile = new MaterialSkin.Controls.MaterialButton();
            this.btnSaveConfig = new MaterialSkin.Controls.MaterialButton();
            this.btnDelAccount = new MaterialSkin.Controls.MaterialButton();
            this.accountCategoryCombox1 = new TikTokHelper.V2.Parts.Accounts.AccountCategoryCombox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(10, 14);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(90, 24);
            this.materialLabel1.Text = "抖音昵称";
            this.panel1.Controls.Add(this.materialLabel1);
            // 
            // labDouyinName
            // 
            this.labDouyinName.Location = new System.Drawing.Point(104, 14);
            this.labDouyinName.Name = "labDouyinName";
            this.labDouyinName.Size = new System.Drawing.Size(180, 24);
            this.labDouyinName.Text = "";
            this.panel1.Controls.Add(this.labDouyinName);
            // 
            // labDouyinAccountId
            // 
            this.labDouyinAccountId.Location = new System.Drawing.Point(290, 14);
            this.labDouyinAccountId.Name = "labDouyinAccountId";
            this.labDouyinAccountId.Size = new System.Drawing.Size(200, 24);
            this.labDouyinAccountId.Text = "";
            this.panel1.Controls.Add(this.labDouyinAccountId);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Location = new System.Drawing.Point(10, 62);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(90, 24);
            this.materialLabel2.Text = "视频文件夹";
            this.panel1.Controls.Add(this.materialLabel2);
            // 
            // txtVideoFolder
            // 
            this.txtVideoFolder.Location = new System.Drawing.Point(104, 50);
            this.txtVideoFolder.Name = "txtVideoFolder";
            this.txtVideoFolder.Size = new System.Drawing.Size(300, 48);
            this.panel1.Controls.Add(this.txtVideoFolder);
            // 
            // btnSelectVideoFolder
            // 
            this.btnSelectVideoFolder.Location = new System.Drawing.Point(410, 56);
            this.btnSelectVideoFolder.Name = "btnSelectVideoFolder";
            this.btnSelectVideoFolder.Size = new System.Drawing.Size(80, 36);
            this.btnSelectVideoFolder.Text = "选择";
            this.btnSelectVideoFolder.Click += new System.EventHandler(this.btnSelectVideoFolder_Click);
            this.panel1.Controls.Add(this.btnSelectVideoFolder);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Location = new System.Drawing.Point(10, 116);
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Size = new System.Drawing.Size(90, 24);
            this.materialLabel3.Text = "标题文件";
            this.panel1.Controls.Add(this.materialLabel3);
            // 
            // txtTitleFolder
            // 
            this.txtTitleFolder.Location = new System.Drawing.Point(104, 104);
            this.txtTitleFolder.Name = "txtTitleFolder";
            this.txtTitleFolder.Size = new System.Drawing.Size(300, 48);
            this.panel1.Controls.Add(this.txtTitleFolder);
            // 
            // btnSelectTItleFile
            // 
            this.btnSelectTItleFile.Location = new System.Drawing.Point(410, 110);
            this.btnSelectTItleFile.Name = "btnSelectTItleFile";
            this.btnSelectTItleFile.Size = new System.Drawing.Size(80, 36);
            this.btnSelectTItleFile.Text = "选择";
            this.btnSelectTItleFile.Click += new System.EventHandler(this.btnSelectTItleFile_Click);
            this.panel1.Controls.Add(this.btnSelectTItleFile);
            // 
            // materialLabel5
            // 
            this.materialLabel5.Location = new System.Drawing.Point(10, 170);
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Size = new System.Drawing.Size(90, 24);
            this.materialLabel5.Text = "备注";
            this.panel1.Controls.Add(this.materialLabel5);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(104, 158);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(300, 48);
            this.panel1.Controls.Add(this.txtRemark);
            // 
            // accountCategoryCombox1
            // 
            this.accountCategoryCombox1.Location = new System.Drawing.Point(10, 214);
            this.accountCategoryCombox1.Name = "accountCategoryCombox1";
            this.accountCategoryCombox1.Size = new System.Drawing.Size(394, 30);
            this.panel1.Controls.Add(this.accountCategoryCombox1);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(104, 8);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(120, 36);
            this.btnSaveConfig.Text = "保存配置";
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            this.panel2.Controls.Add(this.btnSaveConfig);
            // 
            // btnDelAccount
            // 
            this.btnDelAccount.Location = new System.Drawing.Point(260, 8);
            this.btnDelAccount.Name = "btnDelAccount";
            this.btnDelAccount.Size = new System.Drawing.Size(120, 36);
            this.btnDelAccount.Text = "删除账号";
            this.btnDelAccount.Click += new System.EventHandler(this.btnDelAccount_Click);
            this.panel2.Controls.Add(this.btnDelAccount);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 52);
            // 
            // AccountConfig
            // 
            this.ClientSize = new System.Drawing.Size(500, 320);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "AccountConfig";
            this.Text = "账号配置";
            this.Load += new System.EventHandler(this.AccountConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
