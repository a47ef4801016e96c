/*
 * 目录选择：文本框显示所选目录（多个用 | 分隔），按钮打开目录对话框；目录改变时执行 _SelectPathChange。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FolderSelect : BaseControls
    {
        /// <summary>
        /// 目录改变后执行
        /// </summary>
        public Action _SelectPathChange { get; set; }

        /// <summary>
        /// 当前所选目录
        /// </summary>
        public string SelectePath
        {
            // Leading and trailing spaces are ignored when reading. The text box itself keeps
            // whatever text was set or typed.
            get { return this.txtFolder.Text.Trim(); }
        }

        public FolderSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置目录（会触发 _SelectPathChange）
        /// </summary>
        public void SetPath(string path)
        {
            // A null path becomes "", so the text box never holds null. The path change reaches
            // _SelectPathChange through txtFolder_TextChanged.
            this.txtFolder.Text = path ?? "";
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            // Runs for every text change, whether typed or set through SetPath, so handlers may
            // fire once per keystroke.
            this._SelectPathChange?.Invoke();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path and is disposed when the block ends.
            using (var dialog = new FolderBrowserDialog { SelectedPath = this.SelectePath })
            {
                // On cancel the path is left as it was and no change handler runs.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SetPath(dialog.SelectedPath);
                }
            }
        }
    }
}
