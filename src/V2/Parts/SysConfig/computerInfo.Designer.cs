namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class ComputerInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel labComputerName;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel labMac;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel labIP;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialLabel labUser;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialLabel labCpu;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private MaterialSkin.Controls.MaterialLabel labMem;
        private MaterialSkin.Controls.MaterialLabel labLoading;
        private MaterialSkin.Controls.MaterialButton btnGetComputerInfo;
        private MaterialSkin.Controls.MaterialLabel txtWan;
        private MaterialSkin.Controls.MaterialLabel materialLabel10;
        private MaterialSkin.Controls.MaterialLabel materialLabel11;
        private MaterialSkin.Controls.MaterialLabel txtZhuBan;
        private MaterialSkin.Controls.MaterialLabel txtDisplayInfo;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.labComputerName = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.labMac = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.labIP = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtWan = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.labUser = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.labCpu = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.labMem = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.txtZhuBan = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel11 = new MaterialSkin.Controls.MaterialLabel();
            this.txtDisplayInfo = new MaterialSkin.Controls.MaterialLabel();
            this.btnGetComputerInfo = new MaterialSkin.Controls.MaterialButton();
            this.labLoading = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labComputerName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labMac, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labIP, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtWan, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labUser, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labCpu, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel8, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labMem, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel10, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtZhuBan, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel11, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtDisplayInfo, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnGetComputerInfo, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labLoading, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.TabIndex = 0;
            this.materialLabel1.Text = "计算机名：";
            // 
            // labComputerName
            // 
            this.labComputerName.Depth = 0;
            this.labComputerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labComputerName.MouseState = MaterialSkin.MouseState.HOVER;
            this.labComputerName.Name = "labComputerName";
            this.labComputerName.TabIndex = 1;
            this.labComputerName.Text = "-";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.TabIndex = 2;
            this.materialLabel2.Text = "MAC地址：";
            // 
            // labMac
            // 
            this.labMac.Depth = 0;
            this.labMac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMac.MouseState = MaterialSkin.MouseState.HOVER;
            this.labMac.Name = "labMac";
            this.labMac.TabIndex = 3;
            this.labMac.Text = "-";
            // 
            // materialLabel3
            // 
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.TabIndex = 4;
            this.materialLabel3.Text = "内网IP：";
            // 
            // labIP
            // 
            this.labIP.Depth = 0;
            this.labIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labIP.MouseState = MaterialSkin.MouseState.HOVER;
            this.labIP.Name = "labIP";
            this.labIP.TabIndex = 5;
            this.labIP.Text = "-";
            // 
            // materialLabel4
            // 
            this.materialLabel4.Depth = 0;
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.TabIndex = 6;
            this.materialLabel4.Text = "公网IP：";
            // 
            // txtWan
            // 
            this.txtWan.Depth = 0;
            this.txtWan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWan.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtWan.Name = "txtWan";
            this.txtWan.TabIndex = 7;
            this.txtWan.Text = "-";
            // 
            // materialLabel5
            // 
            this.materialLabel5.Depth = 0;
            this.materialLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.TabIndex = 8;
            this.materialLabel5.Text = "用户名：";
            // 
            // labUser
            // 
            this.labUser.Depth = 0;
            this.labUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labUser.MouseState = MaterialSkin.MouseState.HOVER;
            this.labUser.Name = "labUser";
            this.labUser.TabIndex = 9;
            this.labUser.Text = "-";
            // 
            // materialLabel6
            // 
            this.materialLabel6.Depth = 0;
            this.materialLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel6.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.TabIndex = 10;
            this.materialLabel6.Text = "CPU：";
            // 
            // labCpu
            // 
            this.labCpu.Depth = 0;
            this.labCpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCpu.MouseState = MaterialSkin.MouseState.HOVER;
            this.labCpu.Name = "labCpu";
            this.labCpu.TabIndex = 11;
            this.labCpu.Text = "-";
            // 
            // materialLabel8
            // 
            this.materialLabel8.Depth = 0;
            this.materialLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel8.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.TabIndex = 12;
            this.materialLabel8.Text = "内存：";
            // 
            // labMem
            // 
            this.labMem.Depth = 0;
            this.labMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMem.MouseState = MaterialSkin.MouseState.HOVER;
            this.labMem.Name = "labMem";
            this.labMem.TabIndex = 13;
            this.labMem.Text = "-";
            // 
            // materialLabel10
            // 
            this.materialLabel10.Depth = 0;
            this.materialLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel10.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.TabIndex = 14;
            this.materialLabel10.Text = "主板：";
            // 
            // txtZhuBan
            // 
            this.txtZhuBan.Depth = 0;
            this.txtZhuBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZhuBan.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtZhuBan.Name = "txtZhuBan";
            this.txtZhuBan.TabIndex = 15;
            this.txtZhuBan.Text = "-";
            // 
            // materialLabel11
            // 
            this.materialLabel11.Depth = 0;
            this.materialLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel11.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel11.Name = "materialLabel11";
            this.materialLabel11.TabIndex = 16;
            this.materialLabel11.Text = "操作系统：";
            // 
            // txtDisplayInfo
            // 
            this.txtDisplayInfo.Depth = 0;
            this.txtDisplayInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDisplayInfo.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtDisplayInfo.Name = "txtDisplayInfo";
            this.txtDisplayInfo.TabIndex = 17;
            this.txtDisplayInfo.Text = "-";
            // 
            // btnGetComputerInfo
            // 
            this.btnGetComputerInfo.Depth = 0;
            this.btnGetComputerInfo.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnGetComputerInfo.Name = "btnGetComputerInfo";
            this.btnGetComputerInfo.Size = new System.Drawing.Size(120, 36);
            this.btnGetComputerInfo.TabIndex = 18;
            this.btnGetComputerInfo.Text = "采集信息";
            this.btnGetComputerInfo.UseVisualStyleBackColor = true;
            this.btnGetComputerInfo.Click += new System.EventHandler(this.btnGetComputerInfo_Click);
            // 
            // labLoading
            // 
            this.labLoading.Depth = 0;
            this.labLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLoading.MouseState = MaterialSkin.MouseState.HOVER;
            this.labLoading.Name = "labLoading";
            this.labLoading.TabIndex = 19;
            this.labLoading.Text = "正在采集...";
            this.labLoading.Visible = false;
            // 
            // ComputerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ComputerInfo";
            this.Size = new System.Drawing.Size(589, 400);
            this.Load += new System.EventHandler(this.ComputerInfo_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
