namespace TikTokHelper.V2.Forms.Finance
{
    partial class OldUserRenew
    {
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
            this.checkOrderWork = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtRenewNotice = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPay = new MaterialSkin.Controls.MaterialButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txt_Desc = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.chkAgreeBuy = new MaterialSkin.Controls.MaterialCheckbox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // checkOrderWork
            //
            this.checkOrderWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckOrderWork_DoWork);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.txtRenewNotice, 0, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.txtRenewNotice, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.TabIndex = 0;
            //
            // txtRenewNotice
            //
            this.txtRenewNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRenewNotice.Name = "txtRenewNotice";
            this.txtRenewNotice.ReadOnly = true;
            this.txtRenewNotice.TabIndex = 0;
            this.txtRenewNotice.Text = "老用户续费：包年 205 元";
            //
            // panel2
            //
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.txt_Desc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 1;
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            //
            // txt_Desc
            //
            this.txt_Desc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_Desc.Name = "txt_Desc";
            this.txt_Desc.Size = new System.Drawing.Size(400, 30);
            this.txt_Desc.Text = "费用：";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.materialLabel1);
            this.panel1.Controls.Add(this.chkAgreeBuy);
            this.panel1.Controls.Add(this.materialLabel2);
            this.panel1.Controls.Add(this.btnPay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 2;
            //
            // materialLabel1
            //
            this.materialLabel1.Location = new System.Drawing.Point(10, 5);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(200, 24);
            this.materialLabel1.Text = "费用：";
            //
            // chkAgreeBuy
            //
            this.chkAgreeBuy.Location = new System.Drawing.Point(10, 35);
            this.chkAgreeBuy.Name = "chkAgreeBuy";
            this.chkAgreeBuy.Size = new System.Drawing.Size(150, 30);
            this.chkAgreeBuy.TabIndex = 0;
            this.chkAgreeBuy.Text = "我已阅读并同意";
            //
            // materialLabel2
            //
            this.materialLabel2.Location = new System.Drawing.Point(160, 40);
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(120, 24);
            this.materialLabel2.Text = "《购买协议》";
            this.materialLabel2.Click += new System.EventHandler(this.materialLabel2_Click);
            //
            // btnPay
            //
            this.btnPay.Location = new System.Drawing.Point(290, 35);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(100, 36);
            this.btnPay.TabIndex = 1;
            this.btnPay.Text = "立即支付";
            this.btnPay.Visible = false;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            //
            // OldUserRenew
            //
            this.ClientSize = new System.Drawing.Size(600, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OldUserRenew";
            this.Text = "老用户续费";
            this.Load += new System.EventHandler(this.BuyNowForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BuyNowForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
