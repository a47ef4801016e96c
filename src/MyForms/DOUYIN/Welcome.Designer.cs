namespace TikTokHelper.MyForms.DOUYIN
{
    partial class Welcome
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gridHelpList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArticleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_title;
        private System.Windows.Forms.DataGridView gridNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private TikTokHelper.MyForms.UC.RecommendWebbrowser recommendWebbrowser1;
        private System.Windows.Forms.Panel panel_Upgrade;
        private System.Windows.Forms.Label lab_Upgrade;
        private System.Windows.Forms.Label lab_FAmount;
        private System.Windows.Forms.TextBox txt_FAmount;
        private System.Windows.Forms.Label lab_WaitAmount;
        private System.Windows.Forms.TextBox txt_WaitAmount;
        private System.Windows.Forms.Label lab_total_money_back;
        private System.Windows.Forms.Button btnWithdrawflow;
        private MetroFramework.Controls.MetroTile metroTile1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txt_MyCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                keepWorkTimer.Dispose();
                keepWork.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridHelpList = new System.Windows.Forms.DataGridView();
            this.ArticleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridNote = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recommendWebbrowser1 = new TikTokHelper.MyForms.UC.RecommendWebbrowser();
            this.panel_Upgrade = new System.Windows.Forms.Panel();
            this.lab_Upgrade = new System.Windows.Forms.Label();
            this.lab_FAmount = new System.Windows.Forms.Label();
            this.txt_FAmount = new System.Windows.Forms.TextBox();
            this.lab_WaitAmount = new System.Windows.Forms.Label();
            this.txt_WaitAmount = new System.Windows.Forms.TextBox();
            this.lab_total_money_back = new System.Windows.Forms.Label();
            this.btnWithdrawflow = new System.Windows.Forms.Button();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txt_MyCode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridHelpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_Upgrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_FAmount
            // 
            this.lab_FAmount.Location = new System.Drawing.Point(10, 12);
            this.lab_FAmount.Name = "lab_FAmount";
            this.lab_FAmount.Size = new System.Drawing.Size(60, 23);
            this.lab_FAmount.Text = "余额";
            // 
            // txt_FAmount
            // 
            this.txt_FAmount.Location = new System.Drawing.Point(70, 10);
            this.txt_FAmount.Name = "txt_FAmount";
            this.txt_FAmount.ReadOnly = true;
            this.txt_FAmount.Size = new System.Drawing.Size(100, 23);
            this.txt_FAmount.TabIndex = 0;
            // 
            // lab_WaitAmount
            // 
            this.lab_WaitAmount.Location = new System.Drawing.Point(180, 12);
            this.lab_WaitAmount.Name = "lab_WaitAmount";
            this.lab_WaitAmount.Size = new System.Drawing.Size(60, 23);
            this.lab_WaitAmount.Text = "待到账";
            // 
            // txt_WaitAmount
            // 
            this.txt_WaitAmount.Location = new System.Drawing.Point(240, 10);
            this.txt_WaitAmount.Name = "txt_WaitAmount";
            this.txt_WaitAmount.ReadOnly = true;
            this.txt_WaitAmount.Size = new System.Drawing.Size(100, 23);
            this.txt_WaitAmount.TabIndex = 1;
            // 
            // lab_total_money_back
            // 
            this.lab_total_money_back.Location = new System.Drawing.Point(350, 12);
            this.lab_total_money_back.Name = "lab_total_money_back";
            this.lab_total_money_back.Size = new System.Drawing.Size(100, 23);
            // 
            // btnWithdrawflow
            // 
            this.btnWithdrawflow.Location = new System.Drawing.Point(460, 10);
            this.btnWithdrawflow.Name = "btnWithdrawflow";
            this.btnWithdrawflow.Size = new System.Drawing.Size(90, 25);
            this.btnWithdrawflow.TabIndex = 2;
            this.btnWithdrawflow.Text = "提现流水";
            this.btnWithdrawflow.Visible = false;
            this.btnWithdrawflow.Click += new System.EventHandler(this.btnWithdrawflow_Click);
            // 
            // txt_MyCode
            // 
            this.txt_MyCode.Location = new System.Drawing.Point(560, 10);
            this.txt_MyCode.Name = "txt_MyCode";
            this.txt_MyCode.ReadOnly = true;
            this.txt_MyCode.Size = new System.Drawing.Size(120, 23);
            this.txt_MyCode.TabIndex = 3;
            this.txt_MyCode.Text = "我的推荐码";
            this.txt_MyCode.Click += new System.EventHandler(this.txt_MyCode_Click);
            // 
            // metroTile1
            // 
            this.metroTile1.ActiveControl = null;
            this.metroTile1.Location = new System.Drawing.Point(690, 6);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(100, 32);
            this.metroTile1.TabIndex = 4;
            this.metroTile1.Text = "获取推荐码";
            this.metroTile1.Visible = false;
            this.metroTile1.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(800, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // ArticleId
            // 
            this.ArticleId.HeaderText = "编号";
            this.ArticleId.Name = "ArticleId";
            this.ArticleId.Visible = false;
            // 
            // col_title
            // 
            this.col_title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_title.HeaderText = "帮助";
            this.col_title.Name = "col_title";
            // 
            // gridHelpList
            // 
            this.gridHelpList.AllowUserToAddRows = false;
            this.gridHelpList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ArticleId, this.col_title });
            this.gridHelpList.Location = new System.Drawing.Point(10, 50);
            this.gridHelpList.Name = "gridHelpList";
            this.gridHelpList.ReadOnly = true;
            this.gridHelpList.RowHeadersVisible = false;
            this.gridHelpList.Size = new System.Drawing.Size(400, 240);
            this.gridHelpList.TabIndex = 5;
            this.gridHelpList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHelpList_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "系统公告";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // gridNote
            // 
            this.gridNote.AllowUserToAddRows = false;
            this.gridNote.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2 });
            this.gridNote.Location = new System.Drawing.Point(420, 50);
            this.gridNote.Name = "gridNote";
            this.gridNote.ReadOnly = true;
            this.gridNote.RowHeadersVisible = false;
            this.gridNote.Size = new System.Drawing.Size(400, 240);
            this.gridNote.TabIndex = 6;
            this.gridNote.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNote_CellClick);
            // 
            // recommendWebbrowser1
            // 
            this.recommendWebbrowser1.Location = new System.Drawing.Point(10, 300);
            this.recommendWebbrowser1.Name = "recommendWebbrowser1";
            this.recommendWebbrowser1.Size = new System.Drawing.Size(810, 240);
            this.recommendWebbrowser1.TabIndex = 7;
            // 
            // lab_Upgrade
            // 
            this.lab_Upgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Upgrade.Name = "lab_Upgrade";
            this.lab_Upgrade.Text = "系统升级";
            // 
            // panel_Upgrade
            // 
            this.panel_Upgrade.Controls.Add(this.lab_Upgrade);
            this.panel_Upgrade.Location = new System.Drawing.Point(10, 550);
            this.panel_Upgrade.Name = "panel_Upgrade";
            this.panel_Upgrade.Size = new System.Drawing.Size(810, 30);
            this.panel_Upgrade.Visible = false;
            // 
            // Welcome
            // 
            this.Controls.Add(this.lab_FAmount);
            this.Controls.Add(this.txt_FAmount);
            this.Controls.Add(this.lab_WaitAmount);
            this.Controls.Add(this.txt_WaitAmount);
            this.Controls.Add(this.lab_total_money_back);
            this.Controls.Add(this.btnWithdrawflow);
            this.Controls.Add(this.txt_MyCode);
            this.Controls.Add(this.metroTile1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gridHelpList);
            this.Controls.Add(this.gridNote);
            this.Controls.Add(this.recommendWebbrowser1);
            this.Controls.Add(this.panel_Upgrade);
            this.Name = "Welcome";
            this.Size = new System.Drawing.Size(840, 600);
            this.Load += new System.EventHandler(this.Welcome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridHelpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_Upgrade.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
