using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class DouYinAccountSelect
    {
        private MetroFramework.Controls.MetroGrid accountGrid;
        private DataGridViewButtonColumn PathSelect;
        private DataGridViewTextBoxColumn VideoPath;
        private MetroFramework.Controls.MetroButton btnClose;

        private void InitializeComponent()
        {
            this.accountGrid = new MetroFramework.Controls.MetroGrid();
            this.PathSelect = new DataGridViewButtonColumn();
            this.VideoPath = new DataGridViewTextBoxColumn();
            this.btnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // accountGrid
            // 
            this.accountGrid.Name = "accountGrid";
            this.accountGrid.Location = new System.Drawing.Point(20, 60);
            this.accountGrid.Size = new System.Drawing.Size(760, 420);
            this.accountGrid.AllowUserToAddRows = false;
            this.accountGrid.Columns.AddRange(new DataGridViewColumn[] { this.PathSelect, this.VideoPath });
            this.accountGrid.CellContentClick += new DataGridViewCellEventHandler(this.accountGrid_CellContentClick);
            this.Controls.Add(this.accountGrid);
            // 
            // PathSelect
            // 
            this.PathSelect.Name = "PathSelect";
            this.PathSelect.HeaderText = "选择视频";
            this.PathSelect.Text = "选择";
            this.PathSelect.UseColumnTextForButtonValue = true;
            // 
            // VideoPath
            // 
            this.VideoPath.Name = "VideoPath";
            this.VideoPath.HeaderText = "视频路径";
            this.VideoPath.Width = 200;
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "确定";
            this.btnClose.Location = new System.Drawing.Point(680, 490);
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);
            // 
            // DouYinAccountSelect
            // 
            this.Name = "DouYinAccountSelect";
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Text = "选择账号视频";
            this.Load += new System.EventHandler(this.DouYinAccountSelect_Load);
            this.ResumeLayout(false);
        }
    }
}
