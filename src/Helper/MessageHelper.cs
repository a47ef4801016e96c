/*
 * 提示框：信息、警告、错误。
 */
using System.Windows.Forms;

namespace TikTokHelper.Helper
{
    /// <summary>
    /// Each method shows a modal box with only an OK button and returns when it is closed. No owner
    /// is passed, and the call runs on whatever thread invokes it.
    /// </summary>
    public static class MessageHelper
    {
        public static void Info(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
