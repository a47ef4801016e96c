/*
 * 选择文件夹对话框：InitialDirectory 为起始目录，确定后 FileName 为所选目录。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    /// <summary>
    /// Wraps one FolderBrowserDialog for the whole life of this object. ShowDialog can be called
    /// repeatedly until Dispose releases it.
    /// </summary>
    public class FolderSelectDialog : IDisposable
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        /// <summary>
        /// 起始目录
        /// </summary>
        public string InitialDirectory { get; set; }

        /// <summary>
        /// 对话框标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 所选目录
        /// </summary>
        public string FileName { get; private set; } = "";

        /// <summary>
        /// 显示对话框，选择了目录返回 true
        /// </summary>
        public bool ShowDialog()
        {
            // Title and InitialDirectory are copied on every call, so changes made between calls
            // take effect the next time.
            dialog.Description = Title;
            dialog.SelectedPath = InitialDirectory;
            // On cancel the method returns false and FileName keeps its earlier value, which is ""
            // if nothing was ever chosen.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            FileName = dialog.SelectedPath;
            return true;
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
