/*
 * 提示消息：向用户显示一条简短提示。
 */
using System.Windows.Forms;

namespace TikTokHelper
{
    public static class ToastNotification
    {
        /// <summary>
        /// 显示提示
        /// </summary>
        public static void Notify(string message)
        {
            // Modal: blocks the calling thread until the user closes the box.
            MessageBox.Show(message, "提示");
        }
    }
}
