namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class SysConfigIndex
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialTabSelector tabSelector;
        private MaterialSkin.Controls.MaterialTabControl materialTabControl2;
        private System.Windows.Forms.TabPage tab_Info;
        private ComputerInfo computerInfo1;
        private System.Windows.Forms.TabPage tab_Theme;
        private SysTheme sysTheme1;
        private System.Windows.Forms.TabPage tabPage1;
        private sysPerformance sysPerformance1;
        private System.Windows.Forms.TabPage tabPage2;
        private RegionalLife.ServiceProvider.AliyunSettings aliyunSettings1;
        private System.Windows.Forms.TabPage tabPage3;
        private volcengine volcengine1;
        private System.Windows.Forms.TabPage tabUserCenter;
        private UserCenter userCenter1;
        private System.Windows.Forms.TabPage tabPage4;
        private Personal.RecommendWebbrowser recommendWebbrowser1;


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabSelector = new MaterialSkin.Controls.MaterialTabSelector();
            this.materialTabControl2 = new MaterialSkin.Controls.MaterialTabControl();
            this.tab_Info = new System.Windows.Forms.TabPage();
            this.computerInfo1 = new ComputerInfo();
            this.tab_Theme = new System.Windows.Forms.TabPage();
            this.sysTheme1 = new SysTheme();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.sysPerformance1 = new sysPerformance();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.aliyunSettings1 = new RegionalLife.ServiceProvider.AliyunSettings();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.volcengine1 = new volcengine();
            this.tabUserCenter = new System.Windows.Forms.TabPage();
            this.userCenter1 = new UserCenter();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.recommendWebbrowser1 = new Personal.RecommendWebbrowser();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialTabControl2.SuspendLayout();
            this.tab_Info.SuspendLayout();
            this.tab_Theme.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabUserCenter.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel1);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabSelector, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialTabControl2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tabSelector
            // 
            this.tabSelector.BaseTabControl = this.materialTabControl2;
            this.tabSelector.Depth = 0;
            this.tabSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSelector.MouseState = MaterialSkin.MouseState.HOVER;
            this.tabSelector.Name = "tabSelector";
            this.tabSelector.TabIndex = 0;
            // 
            // materialTabControl2
            // 
            this.materialTabControl2.Controls.Add(this.tab_Info);
            this.materialTabControl2.Controls.Add(this.tab_Theme);
            this.materialTabControl2.Controls.Add(this.tabPage1);
            this.materialTabControl2.Controls.Add(this.tabPage2);
            this.materialTabControl2.Controls.Add(this.tabPage3);
            this.materialTabControl2.Controls.Add(this.tabUserCenter);
            this.materialTabControl2.Controls.Add(this.tabPage4);
            this.materialTabControl2.Depth = 0;
            this.materialTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTabControl2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabControl2.Multiline = true;
            this.materialTabControl2.Name = "materialTabControl2";
            this.materialTabControl2.SelectedIndex = 0;
            this.materialTabControl2.TabIndex = 1;
            // 
            // tab_Info
            // 
            this.tab_Info.Controls.Add(this.computerInfo1);
            this.tab_Info.Name = "tab_Info";
            this.tab_Info.TabIndex = 0;
            this.tab_Info.Text = "系统信息";
            this.tab_Info.UseVisualStyleBackColor = true;
            // 
            // computerInfo1
            // 
            this.computerInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.computerInfo1.Name = "computerInfo1";
            this.computerInfo1.TabIndex = 0;
            // 
            // tab_Theme
            // 
            this.tab_Theme.Controls.Add(this.sysTheme1);
            this.tab_Theme.Name = "tab_Theme";
            this.tab_Theme.TabIndex = 1;
            this.tab_Theme.Text = "主题设置";
            this.tab_Theme.UseVisualStyleBackColor = true;
            // 
            // sysTheme1
            // 
            this.sysTheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTheme1.Name = "sysTheme1";
            this.sysTheme1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.sysPerformance1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "性能设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // sysPerformance1
            // 
            this.sysPerformance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPerformance1.Name = "sysPerformance1";
            this.sysPerformance1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.aliyunSettings1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "阿里云";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // aliyunSettings1
            // 
            this.aliyunSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aliyunSettings1.Name = "aliyunSettings1";
            this.aliyunSettings1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.volcengine1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "火山引擎";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // volcengine1
            // 
            this.volcengine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volcengine1.Name = "volcengine1";
            this.volcengine1.TabIndex = 0;
            // 
            // tabUserCenter
            // 
            this.tabUserCenter.Controls.Add(this.userCenter1);
            this.tabUserCenter.Name = "tabUserCenter";
            this.tabUserCenter.TabIndex = 5;
            this.tabUserCenter.Text = "用户中心";
            this.tabUserCenter.UseVisualStyleBackColor = true;
            // 
            // userCenter1
            // 
            this.userCenter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userCenter1.Name = "userCenter1";
            this.userCenter1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.recommendWebbrowser1);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "推荐";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // recommendWebbrowser1
            // 
            this.recommendWebbrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recommendWebbrowser1.Name = "recommendWebbrowser1";
            this.recommendWebbrowser1.TabIndex = 0;
            // 
            // SysConfigIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.materialCard1);
            this.Name = "SysConfigIndex";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.SysConfigIndex_Load);
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.materialTabControl2.ResumeLayout(false);
            this.tab_Info.ResumeLayout(false);
            this.tab_Theme.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabUserCenter.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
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
