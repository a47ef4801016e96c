namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class SysTheme
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialSwitch materialSwitch1;
        private MaterialSkin.Controls.MaterialSwitch materialSwitch2;
        private MaterialSkin.Controls.MaterialSwitch materialSwitch3;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialRadioButton radThmeDark;
        private MaterialSkin.Controls.MaterialRadioButton radThemeLit;
        private MaterialSkin.Controls.MaterialButton btnSaveThems;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialComboBox listPrimary;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialComboBox listDarkPrimary;
        private MaterialSkin.Controls.MaterialComboBox listLightPrimary;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialComboBox listAccent;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialComboBox listText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialSkin.Controls.MaterialButton btnSaveCostom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private TikTokHelper.panel.ThemePanel rightPanel;
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaveThems = new MaterialSkin.Controls.MaterialButton();
            this.radThemeLit = new MaterialSkin.Controls.MaterialRadioButton();
            this.radThmeDark = new MaterialSkin.Controls.MaterialRadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialSwitch1 = new MaterialSkin.Controls.MaterialSwitch();
            this.materialSwitch2 = new MaterialSkin.Controls.MaterialSwitch();
            this.materialSwitch3 = new MaterialSkin.Controls.MaterialSwitch();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.listPrimary = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.listDarkPrimary = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.listLightPrimary = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.listAccent = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.listText = new MaterialSkin.Controls.MaterialComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveCostom = new MaterialSkin.Controls.MaterialButton();
            this.rightPanel = new TikTokHelper.panel.ThemePanel();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(589, 520);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSaveThems);
            this.panel1.Controls.Add(this.radThemeLit);
            this.panel1.Controls.Add(this.radThmeDark);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // radThmeDark
            // 
            this.radThmeDark.Depth = 0;
            this.radThmeDark.Location = new System.Drawing.Point(10, 8);
            this.radThmeDark.MouseState = MaterialSkin.MouseState.HOVER;
            this.radThmeDark.Name = "radThmeDark";
            this.radThmeDark.Size = new System.Drawing.Size(110, 37);
            this.radThmeDark.TabIndex = 0;
            this.radThmeDark.TabStop = true;
            this.radThmeDark.Text = "深色";
            this.radThmeDark.UseVisualStyleBackColor = true;
            this.radThmeDark.CheckedChanged += new System.EventHandler(this.radThmeDark_CheckedChanged);
            // 
            // radThemeLit
            // 
            this.radThemeLit.Depth = 0;
            this.radThemeLit.Location = new System.Drawing.Point(130, 8);
            this.radThemeLit.MouseState = MaterialSkin.MouseState.HOVER;
            this.radThemeLit.Name = "radThemeLit";
            this.radThemeLit.Size = new System.Drawing.Size(110, 37);
            this.radThemeLit.TabIndex = 1;
            this.radThemeLit.TabStop = true;
            this.radThemeLit.Text = "浅色";
            this.radThemeLit.UseVisualStyleBackColor = true;
            this.radThemeLit.CheckedChanged += new System.EventHandler(this.radThemeLit_CheckedChanged);
            // 
            // btnSaveThems
            // 
            this.btnSaveThems.Depth = 0;
            this.btnSaveThems.Location = new System.Drawing.Point(260, 8);
            this.btnSaveThems.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSaveThems.Name = "btnSaveThems";
            this.btnSaveThems.Size = new System.Drawing.Size(100, 36);
            this.btnSaveThems.TabIndex = 2;
            this.btnSaveThems.Text = "保存主题";
            this.btnSaveThems.UseVisualStyleBackColor = true;
            this.btnSaveThems.Click += new System.EventHandler(this.btnSaveThems_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.materialSwitch1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialSwitch2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialSwitch3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialButton1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // materialSwitch1
            // 
            this.materialSwitch1.Depth = 0;
            this.materialSwitch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialSwitch1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSwitch1.Name = "materialSwitch1";
            this.materialSwitch1.TabIndex = 0;
            this.materialSwitch1.Text = "首页标签背景";
            this.materialSwitch1.UseVisualStyleBackColor = true;
            this.materialSwitch1.CheckedChanged += new System.EventHandler(this.materialSwitch1_CheckedChanged);
            // 
            // materialSwitch2
            // 
            this.materialSwitch2.Depth = 0;
            this.materialSwitch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialSwitch2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSwitch2.Name = "materialSwitch2";
            this.materialSwitch2.TabIndex = 1;
            this.materialSwitch2.Text = "子窗口背景";
            this.materialSwitch2.UseVisualStyleBackColor = true;
            this.materialSwitch2.CheckedChanged += new System.EventHandler(this.materialSwitch2_CheckedChanged);
            // 
            // materialSwitch3
            // 
            this.materialSwitch3.Depth = 0;
            this.materialSwitch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialSwitch3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialSwitch3.Name = "materialSwitch3";
            this.materialSwitch3.TabIndex = 2;
            this.materialSwitch3.Text = "全部子标签背景";
            this.materialSwitch3.UseVisualStyleBackColor = true;
            this.materialSwitch3.CheckedChanged += new System.EventHandler(this.materialSwitch3_CheckedChanged);
            // 
            // materialButton1
            // 
            this.materialButton1.Depth = 0;
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(140, 36);
            this.materialButton1.TabIndex = 3;
            this.materialButton1.Text = "关闭所有背景";
            this.materialButton1.UseVisualStyleBackColor = true;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.materialLabel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.listPrimary, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.listDarkPrimary, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.listLightPrimary, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel4, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.listAccent, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel6, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.listText, 1, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // materialLabel5
            // 
            this.materialLabel5.Depth = 0;
            this.materialLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel5.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.TabIndex = 0;
            this.materialLabel5.Text = "自定义主题";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.TabIndex = 1;
            this.materialLabel1.Text = "主色：";
            // 
            // listPrimary
            // 
            this.listPrimary.Depth = 0;
            this.listPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPrimary.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listPrimary.MouseState = MaterialSkin.MouseState.OUT;
            this.listPrimary.Name = "listPrimary";
            this.listPrimary.TabIndex = 2;
            this.listPrimary.SelectedIndexChanged += new System.EventHandler(this.listPrimary_SelectedIndexChanged);
            // 
            // materialLabel2
            // 
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.TabIndex = 3;
            this.materialLabel2.Text = "深主色：";
            // 
            // listDarkPrimary
            // 
            this.listDarkPrimary.Depth = 0;
            this.listDarkPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listDarkPrimary.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listDarkPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listDarkPrimary.Items.AddRange(new object[] {
            "#1976D2",
            "#303F9F",
            "#388E3C",
            "#D32F2F"});
            this.listDarkPrimary.MouseState = MaterialSkin.MouseState.OUT;
            this.listDarkPrimary.Name = "listDarkPrimary";
            this.listDarkPrimary.TabIndex = 4;
            this.listDarkPrimary.SelectedIndexChanged += new System.EventHandler(this.listDarkPrimary_SelectedIndexChanged);
            // 
            // materialLabel3
            // 
            this.materialLabel3.Depth = 0;
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.TabIndex = 5;
            this.materialLabel3.Text = "浅主色：";
            // 
            // listLightPrimary
            // 
            this.listLightPrimary.Depth = 0;
            this.listLightPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLightPrimary.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listLightPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listLightPrimary.Items.AddRange(new object[] {
            "#2196F3",
            "#3F51B5",
            "#4CAF50",
            "#F44336"});
            this.listLightPrimary.MouseState = MaterialSkin.MouseState.OUT;
            this.listLightPrimary.Name = "listLightPrimary";
            this.listLightPrimary.TabIndex = 6;
            this.listLightPrimary.SelectedIndexChanged += new System.EventHandler(this.listLightPrimary_SelectedIndexChanged);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Depth = 0;
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.TabIndex = 7;
            this.materialLabel4.Text = "强调色：";
            // 
            // listAccent
            // 
            this.listAccent.Depth = 0;
            this.listAccent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAccent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listAccent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listAccent.Items.AddRange(new object[] {
            "#90CAF9",
            "#9FA8DA",
            "#A5D6A7",
            "#EF9A9A"});
            this.listAccent.MouseState = MaterialSkin.MouseState.OUT;
            this.listAccent.Name = "listAccent";
            this.listAccent.TabIndex = 8;
            this.listAccent.SelectedIndexChanged += new System.EventHandler(this.listAccent_SelectedIndexChanged);
            // 
            // materialLabel6
            // 
            this.materialLabel6.Depth = 0;
            this.materialLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel6.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.TabIndex = 9;
            this.materialLabel6.Text = "文字颜色：";
            // 
            // listText
            // 
            this.listText.Depth = 0;
            this.listText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listText.Items.AddRange(new object[] {
            "浅色",
            "深色"});
            this.listText.MouseState = MaterialSkin.MouseState.OUT;
            this.listText.Name = "listText";
            this.listText.TabIndex = 10;
            this.listText.SelectedIndexChanged += new System.EventHandler(this.listText_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnSaveCostom, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // btnSaveCostom
            // 
            this.btnSaveCostom.Depth = 0;
            this.btnSaveCostom.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSaveCostom.Name = "btnSaveCostom";
            this.btnSaveCostom.Size = new System.Drawing.Size(140, 36);
            this.btnSaveCostom.TabIndex = 0;
            this.btnSaveCostom.Text = "应用自定义主题";
            this.btnSaveCostom.UseVisualStyleBackColor = true;
            this.btnSaveCostom.Click += new System.EventHandler(this.btnSaveCostom_Click);
            // 
            // rightPanel
            // 
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(200, 520);
            this.rightPanel.TabIndex = 1;
            // 
            // SysTheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.rightPanel);
            this.Name = "SysTheme";
            this.Size = new System.Drawing.Size(589, 520);
            this.Load += new System.EventHandler(this.SysTheme_Load);
            this.VisibleChanged += new System.EventHandler(this.SysTheme_VisibleChanged);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
