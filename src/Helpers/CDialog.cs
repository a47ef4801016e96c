/*
 * 提示框：确认/警告/错误/信息。在后台线程调用时切换到界面线程显示。
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.Helpers
{
    public static class CDialog
    {
        public static DialogResult ShowOkCancel(string msg, string title = "提示")
        {
            // Returns OK or Cancel. Closing the box with the title-bar button also gives Cancel.
            return Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static void ShowWarn(string msg)
        {
            Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string msg)
        {
            Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string msg)
        {
            Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static DialogResult Show(string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The first undisposed open form is used only to find the UI thread to marshal to. It
            // is not passed to MessageBox as the owner.
            var owner = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.IsDisposed);
            // From a worker thread, Invoke blocks until the box is closed and hands its result
            // back. With no open form, the box is shown on the calling thread.
            if (owner != null && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(msg, title, buttons, icon)));
            }
            return MessageBox.Show(msg, title, buttons, icon);
        }
    }
}
