namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class sysPerformance
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel txtCpu;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialComboBox combox1;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialButton btnDelTemp;
        private MaterialSkin.Controls.MaterialLabel txtTempPath;
        private MaterialSkin.Controls.MaterialLabel txtTempSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialCheckbox chkSpeedSoftware;
        private MaterialSkin.Controls.MaterialButton materialButton1;


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtCpu = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.combox1 = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtTempSize = new MaterialSkin.Controls.MaterialLabel();
            this.txtTempPath = new MaterialSkin.Controls.MaterialLabel();
            this.btnDelTemp = new MaterialSkin.Controls.MaterialButton();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkSpeedSoftware = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCpu, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.combox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialButton1, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.TabIndex = 0;
            this.materialLabel1.Text = "CPU：";
            // 
            // txtCpu
            // 
            this.txtCpu.Depth = 0;
            this.txtCpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCpu.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtCpu.Name = "txtCpu";
            this.txtCpu.TabIndex = 1;
            this.txtCpu.Text = "-";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.TabIndex = 2;
            this.materialLabel2.Text = "运行模式：";
            // 
            // combox1
            // 
            this.combox1.Depth = 0;
            this.combox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox1.Items.AddRange(new object[] {
            "默认模式",
            "性能模式"});
            this.combox1.MouseState = MaterialSkin.MouseState.OUT;
            this.combox1.Name = "combox1";
            this.combox1.TabIndex = 3;
            // 
            // materialLabel3
            // 
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.TabIndex = 4;
            this.materialLabel3.Text = "临时文件：";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.txtTempSize, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtTempPath, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnDelTemp, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // txtTempSize
            // 
            this.txtTempSize.Depth = 0;
            this.txtTempSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTempSize.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtTempSize.Name = "txtTempSize";
            this.txtTempSize.TabIndex = 0;
            this.txtTempSize.Text = "0M";
            // 
            // txtTempPath
            // 
            this.txtTempPath.Depth = 0;
            this.txtTempPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTempPath.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtTempPath.Name = "txtTempPath";
            this.txtTempPath.TabIndex = 1;
            this.txtTempPath.Text = "-";
            // 
            // btnDelTemp
            // 
            this.btnDelTemp.Depth = 0;
            this.btnDelTemp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDelTemp.Name = "btnDelTemp";
            this.btnDelTemp.Size = new System.Drawing.Size(100, 36);
            this.btnDelTemp.TabIndex = 2;
            this.btnDelTemp.Text = "清空";
            this.btnDelTemp.UseVisualStyleBackColor = true;
            this.btnDelTemp.Click += new System.EventHandler(this.btnDelTemp_Click);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Depth = 0;
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.TabIndex = 6;
            this.materialLabel4.Text = "软件加速：";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.chkSpeedSoftware, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // chkSpeedSoftware
            // 
            this.chkSpeedSoftware.Depth = 0;
            this.chkSpeedSoftware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSpeedSoftware.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkSpeedSoftware.Name = "chkSpeedSoftware";
            this.chkSpeedSoftware.TabIndex = 0;
            this.chkSpeedSoftware.Text = "开启";
            this.chkSpeedSoftware.UseVisualStyleBackColor = true;
            this.chkSpeedSoftware.CheckedChanged += new System.EventHandler(this.chkSpeedSoftware_CheckedChanged);
            // 
            // materialButton1
            // 
            this.materialButton1.Depth = 0;
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 36);
            this.materialButton1.TabIndex = 8;
            this.materialButton1.Text = "保存设置";
            this.materialButton1.UseVisualStyleBackColor = true;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // sysPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "sysPerformance";
            this.Size = new System.Drawing.Size(589, 300);
            this.Load += new System.EventHandler(this.sysPerformance_Load);
            this.VisibleChanged += new System.EventHandler(this.SysPerformance_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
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
