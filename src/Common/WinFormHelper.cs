/*
 * Shows error message boxes and reads whether the lower-right notification setting is on.
 */
using System.Windows.Forms;



namespace TikTokHelper.Common
{
    public class WinFormHelper
    {
        /// <summary>
        /// 显示异常信息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        public static void ShowError(string msg, string title = "错误提示")
        {
            // Modal: blocks the calling thread until the user presses OK.
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 判断是否开启了右下角通知功能
        /// </summary>
        /// <returns></returns>
        public static bool LowerRightCornerIsOpen()
        {
            // Only the exact text "0" counts as off; null, empty or any other value counts as on.
            if (Global.ClientModel.LowerRightCorner == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
