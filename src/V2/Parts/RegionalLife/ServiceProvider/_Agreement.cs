/*
 * 一张协议权限表。设置页用 gvListOA1（OA1 授权权限）或 gvListLicense（执照授权权限）取到同一张表，列由填表方按数据添加。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public class _Agreement : BaseControls
    {
        private DataGridView gvList;

        /// <summary>
        /// Both properties return the one grid, so columns or rows added through either are seen
        /// through the other.
        /// </summary>
        public DataGridView gvListOA1 => gvList;

        public DataGridView gvListLicense => gvList;

        public _Agreement()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gvList = new DataGridView();
            this.SuspendLayout();
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gvList.Dock = DockStyle.Fill;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            // 
            // _Agreement
            // 
            this.Controls.Add(this.gvList);
            this.Name = "_Agreement";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }
    }
}
