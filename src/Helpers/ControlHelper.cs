/*
 * 控件操作：在控件的界面线程上执行。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.Helpers
{
    public static class ControlHelper
    {
        /// <summary>
        /// 在控件所在的界面线程执行 action（句柄未创建时直接执行）
        /// </summary>
        public static void Invoke(Control control, Action action)
        {
            // Invoke blocks until the action has run on the UI thread. Before the handle exists,
            // InvokeRequired cannot be relied on, so the action runs directly on the calling
            // thread.
            if (control.IsHandleCreated && control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
