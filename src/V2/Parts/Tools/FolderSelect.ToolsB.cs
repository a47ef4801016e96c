/*
 * 文件夹选择：文本框显示路径，按钮打开文件夹对话框；路径改变时通知宿主。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FolderSelect : BaseControls
    {
        private readonly TextBox txtPath = new TextBox { Dock = DockStyle.Fill, Name = "txtPath" };
        private readonly Button btnSelect = new Button { Dock = DockStyle.Right, Name = "btnSelect", Text = "选择", Width = 60 };

        public FolderSelect()
        {
            this.Controls.Add(txtPath);
            this.Controls.Add(btnSelect);
            this.Height = 30;
            txtPath.TextChanged += (s, e) =>
            {
                _SelectPathChange?.Invoke();
            };
            btnSelect.Click += (s, e) =>
            {
                using (var dialog = new FolderBrowserDialog { Description = Description, SelectedPath = FolderPath })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        FolderPath = dialog.SelectedPath;
                    }
                }
            };
        }

        /// <summary>
        /// 选中的文件夹
        /// </summary>
        public string FolderPath
        {
            get { return txtPath.Text; }
            set { txtPath.Text = value ?? ""; }
        }

        /// <summary>
        /// 文件夹说明（对话框标题、提示）
        /// </summary>
        public string Description { get; set; } = "文件夹";

        public string SelectePath => FolderPath;

        public Action _SelectPathChange;

        public void SetPath(string path)
        {
            FolderPath = path;
        }
    }
}
