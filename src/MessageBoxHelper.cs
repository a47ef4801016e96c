/*
 * 统一的消息弹窗。
 */
using System.Windows.Forms;

namespace TikTokHelper
{
    public static class MessageBoxHelper
    {
        public static void ErrorAlert(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This overload takes an owner window and a caption, so the box stays above that window.
        /// </summary>
        public static void ErrorAlert(IWin32Window owner, string message, string title)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessageBoxError(string message)
        {
            // Forwards to the single-argument ErrorAlert, so it has the same caption and icon.
            ErrorAlert(message);
        }

        public static void ShowMessageBoxWarring(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The box has Yes and No but no Cancel, so the result is DialogResult.Yes or
        /// DialogResult.No.
        /// </summary>
        public static DialogResult ShowMessageBoxQuestion(string message)
        {
            return MessageBox.Show(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private static event System.Action<string> MessageBoxEvent;

        /// <summary>
        /// 登记消息监听：收到的消息（链接或标题）交给 listener
        /// </summary>
        public static void ListenMessageBoxEvent(System.Action<string> listener)
        {
            // Handlers accumulate. Registering the same listener twice adds it twice.
            MessageBoxEvent += listener;
        }
    }
}
