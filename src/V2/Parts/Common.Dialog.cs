/*
 * 页面共用的提示框。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts
{
    public static partial class Common
    {
        /// <summary>
        /// 显示一条提示
        /// </summary>
        public static void MessageDialog(string message)
        {
            // Modal box that blocks until the user closes it; the caption is always 提示.
            MessageBox.Show(message, "提示");
        }
    }
}
