/*
 * 询问框：标题、提示与确定/取消两个按钮，返回所按的按钮。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Dialogue
{
    public class DialogFormOption
    {
        public IWin32Window Owner { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public static class DialogForm
    {
        /// <summary>
        /// Shows a modal box owned by option.Owner with OK and Cancel and returns the button
        /// pressed; closing the box with its close button returns Cancel.
        /// </summary>
        public static DialogResult doDialog(DialogFormOption option)
        {
            return MessageBox.Show(option.Owner, option.Message, option.Title, MessageBoxButtons.OKCancel);
        }
    }
}
