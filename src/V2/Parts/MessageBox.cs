/*
 * 页面用的消息框：ShowOk 带标题的确认提示，其余与 System.Windows.Forms.MessageBox 相同（V2.Parts 下的页面按此名调用）。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts
{
    public static class MessageBox
    {
        public static DialogResult ShowOk(string msg, string title) => System.Windows.Forms.MessageBox.Show(msg, title, MessageBoxButtons.OK);

        public static DialogResult Show(string text) => System.Windows.Forms.MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => System.Windows.Forms.MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => System.Windows.Forms.MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => System.Windows.Forms.MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => System.Windows.Forms.MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon);
    }
}
