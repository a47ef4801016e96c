namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class AliyunSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialTextBox2 txtMobile;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialTextBox2 txtAliOSS_AccessKeyId;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialTextBox2 txtAliOSS_AccessKeySecret;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialTextBox2 txtAliOSS_EndPoint;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialTextBox2 txtAli_AppKey;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnSave;
        private MaterialSkin.Controls.MaterialButton btnTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private _Agreement _Agreement1;
        private _Agreement _Agreement2;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtMobile = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_AccessKeyId = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_AccessKeySecret = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAliOSS_EndPoint = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtAli_AppKey = new MaterialSkin.Controls.MaterialTextBox2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new MaterialSkin.Controls.MaterialButton();
            this.btnTest = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._Agreement1 = new _Agreement();
            this._Agreement2 = new _Agreement();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtMobile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_AccessKeyId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_AccessKeySecret, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAliOSS_EndPoint, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAli_AppKey, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(700, 380);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "手机号：";
            this.materialLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMobile
            // 
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.TabIndex = 0;
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "AccessKeyId：";
            this.materialLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAliOSS_AccessKeyId
            // 
            this.txtAliOSS_AccessKeyId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_AccessKeyId.Name = "txtAliOSS_AccessKeyId";
            this.txtAliOSS_AccessKeyId.TabIndex = 1;
            // 
            // materialLabel3
            // 
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "AccessKeySecret：";
            this.materialLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAliOSS_AccessKeySecret
            // 
            this.txtAliOSS_AccessKeySecret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_AccessKeySecret.Name = "txtAliOSS_AccessKeySecret";
            this.txtAliOSS_AccessKeySecret.TabIndex = 2;
            // 
            // materialLabel4
            // 
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "EndPoint：";
            this.materialLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAliOSS_EndPoint
            // 
            this.txtAliOSS_EndPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAliOSS_EndPoint.Name = "txtAliOSS_EndPoint";
            this.txtAliOSS_EndPoint.TabIndex = 3;
            // 
            // materialLabel5
            // 
            this.materialLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "AppKey：";
            this.materialLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAli_AppKey
            // 
            this.txtAli_AppKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAli_AppKey.Name = "txtAli_AppKey";
            this.txtAli_AppKey.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(0, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(116, 6);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 36);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "测试";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this._Agreement1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._Agreement2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // _Agreement1
            // 
            this._Agreement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Agreement1.Name = "_Agreement1";
            // 
            // _Agreement2
            // 
            this._Agreement2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Agreement2.Name = "_Agreement2";
            // 
            // logoBox1
            // 
            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logoBox1.Location = new System.Drawing.Point(0, 380);
            this.logoBox1.Name = "logoBox1";
            this.logoBox1.Size = new System.Drawing.Size(700, 120);
            // 
            // AliyunSettings
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.logoBox1);
            this.Name = "AliyunSettings";
            this.Size = new System.Drawing.Size(700, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
