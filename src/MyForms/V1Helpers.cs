/*
 * V1 窗口的小工具：提示（ToastNotice）、询问框（MsgHelper）、后台线程（ThreadHelper）、
 * 在主窗口上打开子窗口（MyFormToMdiHelper1）。
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TikTokHelper.MyForms
{
    public static class ToastNotice
    {
        /// <summary>
        /// 显示提示；后台线程调用时转到界面线程显示
        /// </summary>
        public static void ShowToast(string message, int milliseconds = 3000)
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (form != null && form.InvokeRequired)
            {
                form.BeginInvoke(new Action(() => ToastNotification.Notify(message)));
                return;
            }
            ToastNotification.Notify(message);
        }

        public static void ShowToastOnTopOf(Control owner, string message, int milliseconds = 3000)
        {
            ShowToast(message, milliseconds);
        }
    }

    public static class MsgHelper
    {
        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool AskOkCancel(string message)
        {
            return MessageBox.Show(message, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// 选“是”时执行 onYes
        /// </summary>
        public static void AskYesNo(string message, Action onYes)
        {
            if (MessageBox.Show(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                onYes();
            }
        }
    }

    public static class ThreadHelper
    {
        private static readonly ConcurrentDictionary<string, object> locks = new ConcurrentDictionary<string, object>();

        public static Thread RunBackgroundThread(Action action)
        {
            var thread = new Thread(() => action()) { IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>
        /// 同一 key 的动作依次执行
        /// </summary>
        public static void WorkLocalLock(Action action, string key)
        {
            lock (locks.GetOrAdd(key ?? "", k => new object()))
            {
                action();
            }
        }
    }

    public static class MyFormToMdiHelper1
    {
        /// <summary>
        /// 以主窗口为所有者显示子窗口（没有主窗口时单独显示）
        /// </summary>
        public static void ShowMyFormToMdi(Form form)
        {
            var main = Application.OpenForms.OfType<Form_Main>().FirstOrDefault();
            if (main != null) form.Show(main); else form.Show();
        }
    }
}
