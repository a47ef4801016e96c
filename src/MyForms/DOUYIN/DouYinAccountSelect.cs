/*
 * Shows all accounts in a grid and lets the user pick one mp4 file per row through the PathSelect
 * column, writing the path into that row's VideoPath cell.
 */
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class DouYinAccountSelect : MetroFormBase
    {
        /// <summary>
        /// Holds the last file chosen in any row; each new choice overwrites it.
        /// </summary>
        public string accountVideoPath;
        public DouYinAccountSelect()
        {
            InitializeComponent();
        }
        private void DouYinAccountSelect_Load(object sender, EventArgs e)
        {           
            var list = BLLFactory.Instance.MyAccountListBLL.GetAccountLists();
            Action refreshDataAction = () =>
            {
                accountGrid.DataSource = list.ToDataTable();
            };
            // Invoke runs the binding synchronously on the UI thread, and the accounts are bound
            // as a DataTable.
            this.Invoke(refreshDataAction);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void accountGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the row header column (index -1) are ignored, as are read-only rows and
            // columns other than PathSelect.
            if (e.ColumnIndex != -1)
            {
                if (accountGrid.Rows[e.RowIndex].ReadOnly == false && accountGrid.Columns[e.ColumnIndex] == PathSelect)
                {
                    // The dialog allows one .mp4 file only; cancelling leaves both the cell and
                    // accountVideoPath unchanged.
                    OpenFileDialog dialog = new OpenFileDialog();
                    //指定矿建默认文件扩展名       
                    dialog.DefaultExt = "*.mp4";
                    //筛选文件类型为mp4文件
                    dialog.Filter = "(*.mp4)|*.mp4";
                    //设置为单选
                    dialog.Multiselect = false;
                    //设置文件类型中的项目文件类型
                    var filterIndex = 1;
                    dialog.FilterIndex = filterIndex;
                    //获取选择的文件路径
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        accountVideoPath = dialog.FileName;
                        //将路径赋值到textbox中
                        accountGrid.Rows[e.RowIndex].Cells["VideoPath"].Value = accountVideoPath;
                    }
                    dialog.Dispose();
                }
            }
        }
    }
}
