namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class ServiceSettings
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtServiceProviderTitle = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.txtTrueName = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtMobile = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.txtCityName = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_AccessKeyId = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_RoleArn = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_EndPoint = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_BucketName = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_AccessKeySecret = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.chkUpdateKey = new MaterialSkin.Controls.MaterialCheckbox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new MaterialSkin.Controls.MaterialButton();
            this.btnTest = new MaterialSkin.Controls.MaterialButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtServiceProviderTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTrueName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMobile, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtCityName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_AccessKeyId, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_RoleArn, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_EndPoint, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_BucketName, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_AccessKeySecret, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkUpdateKey, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "服务商品牌名称";
            // 
            // txtServiceProviderTitle
            // 
            this.txtServiceProviderTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServiceProviderTitle.Name = "txtServiceProviderTitle";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "服务商真实妙称";
            // 
            // txtTrueName
            // 
            this.txtTrueName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTrueName.Name = "txtTrueName";
            // 
            // materialLabel4
            // 
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "联系手机号";
            // 
            // txtMobile
            // 
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile.Name = "txtMobile";
            // 
            // materialLabel10
            // 
            this.materialLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.Text = "所在城市";
            // 
            // txtCityName
            // 
            this.txtCityName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCityName.Name = "txtCityName";
            // 
            // materialLabel5
            // 
            this.materialLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "阿里OSS AccessKeyId";
            // 
            // txtAliOSS_AccessKeyId
            // 
            this.txtAliOSS_AccessKeyId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_AccessKeyId.Name = "txtAliOSS_AccessKeyId";
            // 
            // materialLabel6
            // 
            this.materialLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "阿里OSS RoleArn";
            // 
            // txtAliOSS_RoleArn
            // 
            this.txtAliOSS_RoleArn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_RoleArn.Name = "txtAliOSS_RoleArn";
            // 
            // materialLabel7
            // 
            this.materialLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "阿里OSS EndPoint";
            // 
            // txtAliOSS_EndPoint
            // 
            this.txtAliOSS_EndPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_EndPoint.Name = "txtAliOSS_EndPoint";
            // 
            // materialLabel8
            // 
            this.materialLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "阿里OSS BucketName";
            // 
            // txtAliOSS_BucketName
            // 
            this.txtAliOSS_BucketName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_BucketName.Name = "txtAliOSS_BucketName";
            // 
            // materialLabel9
            // 
            this.materialLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Text = "阿里OSS AccessKeySecret";
            // 
            // txtAliOSS_AccessKeySecret
            // 
            this.txtAliOSS_AccessKeySecret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_AccessKeySecret.Name = "txtAliOSS_AccessKeySecret";
            // 
            // chkUpdateKey
            // 
            this.chkUpdateKey.AutoSize = true;
            this.chkUpdateKey.Name = "chkUpdateKey";
            this.chkUpdateKey.Text = "更新秘钥配置";
            this.chkUpdateKey.CheckedChanged += new System.EventHandler(this.chkUpdateKey_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 50);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(180, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 36);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(310, 8);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(140, 36);
            this.btnTest.Text = "OSS 秘钥测试";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.logoBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 120);
            // 
            // logoBox1
            // 
            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoBox1.Name = "logoBox1";
            // 
            // ServiceSettings
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "ServiceSettings";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ServiceSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.ServiceSettings_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
