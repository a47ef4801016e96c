namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class Service_Index
    {
        private void InitializeComponent()
        {
            this.tabBody = new MaterialSkin.Controls.MaterialTabControl();
            this.tabMerchants = new System.Windows.Forms.TabPage();
            this.tabMerchantFiles = new System.Windows.Forms.TabPage();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSearchKey = new MaterialSkin.Controls.MaterialComboBox();
            this.txtSearchValue = new MaterialSkin.Controls.MaterialTextBox2();
            this.areaSelect1 = new TikTokHelper.V2.Parts.CommonPart.AreaSelect();
            this.comboxCitys = this.areaSelect1.CityBox;
            this.comboxShopLevel = new MaterialSkin.Controls.MaterialComboBox();
            this.btnSearch = new MaterialSkin.Controls.MaterialButton();
            this.btnAddMerchant = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this._ShopSteps = new TikTokHelper.V2.Parts.RegionalLife.ServiceProvider._ShopSteps();
            this.merchant_List1 = new TikTokHelper.V2.Parts.RegionalLife.ServiceProvider.Merchant_List();
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.tabBody.SuspendLayout();
            this.tabMerchants.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBody
            // 
            this.tabBody.Controls.Add(this.tabMerchants);
            this.tabBody.Controls.Add(this.tabMerchantFiles);
            this.tabBody.Controls.Add(this.tabSettings);
            this.tabBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBody.Name = "tabBody";
            // 
            // tabMerchants
            // 
            this.tabMerchants.Controls.Add(this.merchant_List1);
            this.tabMerchants.Controls.Add(this.xPages1);
            this.tabMerchants.Controls.Add(this._ShopSteps);
            this.tabMerchants.Controls.Add(this.txtSearchKey);
            this.tabMerchants.Controls.Add(this.txtSearchValue);
            this.tabMerchants.Controls.Add(this.areaSelect1);
            this.tabMerchants.Controls.Add(this.comboxShopLevel);
            this.tabMerchants.Controls.Add(this.btnSearch);
            this.tabMerchants.Controls.Add(this.btnAddMerchant);
            this.tabMerchants.Controls.Add(this.materialButton1);
            this.tabMerchants.Name = "tabMerchants";
            this.tabMerchants.Text = "门店";
            // 
            // tabMerchantFiles
            // 
            this.tabMerchantFiles.Name = "tabMerchantFiles";
            this.tabMerchantFiles.Text = "素材管理";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.panel1);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "服务商设置";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(10, 10);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(110, 36);
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Location = new System.Drawing.Point(130, 10);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(200, 36);
            this.txtSearchValue.Hint = "搜索内容";
            // 
            // areaSelect1
            // 
            this.areaSelect1.Location = new System.Drawing.Point(10, 56);
            this.areaSelect1.Name = "areaSelect1";
            // 
            // comboxCitys
            // 
            this.comboxCitys.SelectedIndexChanged += new System.EventHandler(this.comboxCitys_SelectedIndexChanged);
            // 
            // comboxShopLevel
            // 
            this.comboxShopLevel.Location = new System.Drawing.Point(460, 10);
            this.comboxShopLevel.Name = "comboxShopLevel";
            this.comboxShopLevel.Size = new System.Drawing.Size(110, 36);
            this.comboxShopLevel.SelectedIndexChanged += new System.EventHandler(this.comboxShopLevel_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(580, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 36);
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAddMerchant
            // 
            this.btnAddMerchant.Location = new System.Drawing.Point(670, 10);
            this.btnAddMerchant.Name = "btnAddMerchant";
            this.btnAddMerchant.Size = new System.Drawing.Size(100, 36);
            this.btnAddMerchant.Text = "新增门店";
            this.btnAddMerchant.Click += new System.EventHandler(this.btnAddMerchant_Click);
            // 
            // materialButton1
            // 
            this.materialButton1.Location = new System.Drawing.Point(780, 10);
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 36);
            this.materialButton1.Text = "materialButton1";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // _ShopSteps
            // 
            this._ShopSteps.Location = new System.Drawing.Point(890, 10);
            this._ShopSteps.Name = "_ShopSteps";
            this._ShopSteps.Size = new System.Drawing.Size(10, 36);
            // 
            // merchant_List1
            // 
            this.merchant_List1.Location = new System.Drawing.Point(10, 96);
            this.merchant_List1.Name = "merchant_List1";
            this.merchant_List1.Size = new System.Drawing.Size(900, 420);
            this.merchant_List1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.merchant_List1.DeleteItem = this.DelteMerchantItem;
            this.merchant_List1.OpenMaterial = this.sucaiOSS;
            // 
            // xPages1
            // 
            this.xPages1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPages1.Name = "xPages1";
            // 
            // Service_Index
            // 
            this.Controls.Add(this.tabBody);
            this.Name = "Service_Index";
            this.Size = new System.Drawing.Size(920, 600);
            this.tabBody.ResumeLayout(false);
            this.tabMerchants.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MaterialSkin.Controls.MaterialTabControl tabBody;
        private System.Windows.Forms.TabPage tabMerchants;
        private System.Windows.Forms.TabPage tabMerchantFiles;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialComboBox txtSearchKey;
        private MaterialSkin.Controls.MaterialTextBox2 txtSearchValue;
        private MaterialSkin.Controls.MaterialComboBox comboxCitys;
        private TikTokHelper.V2.Parts.CommonPart.AreaSelect areaSelect1;
        private MaterialSkin.Controls.MaterialComboBox comboxShopLevel;
        private MaterialSkin.Controls.MaterialButton btnSearch;
        private MaterialSkin.Controls.MaterialButton btnAddMerchant;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private _ShopSteps _ShopSteps;
        private TikTokHelper.V2.Parts.CommonPart.XPages xPages1;
    }
}
