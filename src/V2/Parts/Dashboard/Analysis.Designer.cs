namespace TikTokHelper.V2.Parts.Dashboard
{
    partial class Analysis
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.labAccountCount = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard2 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.labAwemeCount = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.labGiveUpCount = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard4 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.labFansCount = new MaterialSkin.Controls.MaterialLabel();
            this.materialCard8 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.materialDivider1 = new MaterialSkin.Controls.MaterialDivider();
            this.materialDivider2 = new MaterialSkin.Controls.MaterialDivider();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.labTaskCount = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel12 = new MaterialSkin.Controls.MaterialLabel();
            this.labTaskExecCount = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel14 = new MaterialSkin.Controls.MaterialLabel();
            this.labVideoUploadCount = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard5 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.grid_FansList = new MaterialSkin.Controls.MaterialListView();
            this.materialCard6 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.grid_favList = new MaterialSkin.Controls.MaterialListView();
            this.materialCard7 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.grid_videoList = new MaterialSkin.Controls.MaterialListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.materialCard2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.materialCard3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.materialCard4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.materialCard8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.materialCard5.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.materialCard6.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.materialCard7.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialCard8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel11, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.materialCard2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.materialCard3, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.materialCard4, 3, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel3);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.materialLabel3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labAccountCount, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel3
            // 
            this.materialLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "账号数量";
            this.materialLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAccountCount
            // 
            this.labAccountCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labAccountCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labAccountCount.Name = "labAccountCount";
            this.labAccountCount.Text = "0";
            this.labAccountCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard2
            // 
            this.materialCard2.Controls.Add(this.tableLayoutPanel2);
            this.materialCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard2.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard2.Name = "materialCard2";
            this.materialCard2.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labAwemeCount, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel1
            // 
            this.materialLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "视频数量";
            this.materialLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAwemeCount
            // 
            this.labAwemeCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labAwemeCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labAwemeCount.Name = "labAwemeCount";
            this.labAwemeCount.Text = "0";
            this.labAwemeCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard3
            // 
            this.materialCard3.Controls.Add(this.tableLayoutPanel4);
            this.materialCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard3.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.materialLabel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labGiveUpCount, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel5
            // 
            this.materialLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "弃用数量";
            this.materialLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labGiveUpCount
            // 
            this.labGiveUpCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGiveUpCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labGiveUpCount.Name = "labGiveUpCount";
            this.labGiveUpCount.Text = "0";
            this.labGiveUpCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard4
            // 
            this.materialCard4.Controls.Add(this.tableLayoutPanel5);
            this.materialCard4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard4.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard4.Name = "materialCard4";
            this.materialCard4.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.materialLabel7, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labFansCount, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel7
            // 
            this.materialLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "粉丝数量";
            this.materialLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labFansCount
            // 
            this.labFansCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFansCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labFansCount.Name = "labFansCount";
            this.labFansCount.Text = "0";
            this.labFansCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard8
            // 
            this.materialCard8.Controls.Add(this.tableLayoutPanel7);
            this.materialCard8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard8.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard8.Name = "materialCard8";
            this.materialCard8.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.materialDivider1, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel9, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.materialDivider2, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel10, 4, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialDivider1
            // 
            this.materialDivider1.BackColor = System.Drawing.Color.Gainsboro;
            this.materialDivider1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialDivider1.Name = "materialDivider1";
            // 
            // materialDivider2
            // 
            this.materialDivider2.BackColor = System.Drawing.Color.Gainsboro;
            this.materialDivider2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialDivider2.Name = "materialDivider2";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.materialLabel9, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labTaskCount, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel9
            // 
            this.materialLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Text = "任务数量";
            this.materialLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTaskCount
            // 
            this.labTaskCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTaskCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labTaskCount.Name = "labTaskCount";
            this.labTaskCount.Text = "0";
            this.labTaskCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.materialLabel12, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.labTaskExecCount, 0, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel12
            // 
            this.materialLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel12.Name = "materialLabel12";
            this.materialLabel12.Text = "任务执行数量";
            this.materialLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTaskExecCount
            // 
            this.labTaskExecCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTaskExecCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labTaskExecCount.Name = "labTaskExecCount";
            this.labTaskExecCount.Text = "0";
            this.labTaskExecCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.materialLabel14, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labVideoUploadCount, 0, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // materialLabel14
            // 
            this.materialLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel14.Name = "materialLabel14";
            this.materialLabel14.Text = "视频上传数量";
            this.materialLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labVideoUploadCount
            // 
            this.labVideoUploadCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labVideoUploadCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Bold);
            this.labVideoUploadCount.Name = "labVideoUploadCount";
            this.labVideoUploadCount.Text = "0";
            this.labVideoUploadCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.VisibleChanged += new System.EventHandler(this.tableLayoutPanel11_VisibleChanged);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel12.Controls.Add(this.materialCard5, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.materialCard6, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.materialCard7, 2, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialCard5
            // 
            this.materialCard5.Controls.Add(this.tableLayoutPanel13);
            this.materialCard5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard5.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard5.Name = "materialCard5";
            this.materialCard5.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.materialLabel2, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.grid_FansList, 0, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialLabel2
            // 
            this.materialLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "粉丝最多的账号";
            this.materialLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid_FansList
            // 
            this.grid_FansList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6 });
            this.grid_FansList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_FansList.FullRowSelect = true;
            this.grid_FansList.HideSelection = false;
            this.grid_FansList.Name = "grid_FansList";
            this.grid_FansList.View = System.Windows.Forms.View.Details;
            // 
            // materialCard6
            // 
            this.materialCard6.Controls.Add(this.tableLayoutPanel14);
            this.materialCard6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard6.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard6.Name = "materialCard6";
            this.materialCard6.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.materialLabel4, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.grid_favList, 0, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialLabel4
            // 
            this.materialLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "获赞最多的账号";
            this.materialLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid_favList
            // 
            this.grid_favList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { new System.Windows.Forms.ColumnHeader { Text = "账号", Width = 100 }, new System.Windows.Forms.ColumnHeader { Text = "抖音号", Width = 80 }, new System.Windows.Forms.ColumnHeader { Text = "粉丝", Width = 60 }, new System.Windows.Forms.ColumnHeader { Text = "获赞", Width = 60 }, new System.Windows.Forms.ColumnHeader { Text = "关注", Width = 60 } });
            this.grid_favList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_favList.FullRowSelect = true;
            this.grid_favList.HideSelection = false;
            this.grid_favList.Name = "grid_favList";
            this.grid_favList.View = System.Windows.Forms.View.Details;
            // 
            // materialCard7
            // 
            this.materialCard7.Controls.Add(this.tableLayoutPanel15);
            this.materialCard7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard7.Margin = new System.Windows.Forms.Padding(8);
            this.materialCard7.Name = "materialCard7";
            this.materialCard7.Padding = new System.Windows.Forms.Padding(8);
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.materialLabel6, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.grid_videoList, 0, 1);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // materialLabel6
            // 
            this.materialLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "作品最多的账号";
            this.materialLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid_videoList
            // 
            this.grid_videoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { new System.Windows.Forms.ColumnHeader { Text = "账号", Width = 100 }, new System.Windows.Forms.ColumnHeader { Text = "抖音号", Width = 80 }, new System.Windows.Forms.ColumnHeader { Text = "粉丝", Width = 60 }, new System.Windows.Forms.ColumnHeader { Text = "获赞", Width = 60 }, new System.Windows.Forms.ColumnHeader { Text = "关注", Width = 60 } });
            this.grid_videoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_videoList.FullRowSelect = true;
            this.grid_videoList.HideSelection = false;
            this.grid_videoList.Name = "grid_videoList";
            this.grid_videoList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "账号";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "账号";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "抖音号";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "粉丝";
            this.columnHeader4.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "获赞";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "关注";
            this.columnHeader6.Width = 60;
            // 
            // Analysis
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "Analysis";
            this.Size = new System.Drawing.Size(1260, 740);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.materialCard7.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.materialCard6.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.materialCard5.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.materialCard8.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.materialCard4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.materialCard3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.materialCard2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
