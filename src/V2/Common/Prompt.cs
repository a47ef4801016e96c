/*
 * 操作结果提示（消息框）。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Common
{
    public static class Prompt
    {
        /// <summary>
        /// Neither box has an owner window; Warning adds only the warning icon.
        /// </summary>
        public static void Success(string text) => MessageBox.Show(text, "提示");

        public static void Warning(string text) => MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
}
