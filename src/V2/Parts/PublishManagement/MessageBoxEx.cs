/*
 * 是/否询问框。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.PublishManagement
{
    /// <summary>
    /// The argument order is title first, while MessageBox.Show takes the message first, so the two
    /// are swapped when passed on.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 选“是”时为 true
        /// </summary>
        public static bool ShowQuestion(string title, string msg) => System.Windows.Forms.MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }
}
