/*
 * 工具页面的消息弹窗；在后台线程调用时转到界面线程显示。
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Forms.Video;

namespace TikTokHelper.V2.Parts.Tools
{
    public static class Message
    {
        /// <summary>
        /// A null owner falls back to the first open form, which only decides the thread the action
        /// runs on. With no open forms the action runs on the calling thread. Invoke blocks until
        /// the action finishes, so callers can read its result right after.
        /// </summary>
        private static void OnUi(Form owner, Action action)
        {
            owner = owner ?? Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (owner != null && owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// 提示框，关闭后执行 callback
        /// </summary>
        public static void Info(Form owner, string title, string text, string btnText, Action callback)
        {
            // MessageBox receives the owner as passed in, which may be null. The callback runs
            // after the box closes, on the caller's thread.
            OnUi(owner, () => MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information));
            callback?.Invoke();
        }

        public static void Warning(string text)
        {
            // Always marshals through the first open form, because it passes no owner.
            OnUi(null, () => MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning));
        }

        /// <summary>
        /// 确认框：okText 对应“确定”(OK)，cancelText 对应“取消”
        /// </summary>
        public static DialogResult Confirm(Form owner, string title, string text, string okText, string cancelText)
        {
            // Both branches of OnUi run the action before returning, so result ends up holding the
            // user's choice.
            DialogResult result = DialogResult.Cancel;
            // The buttons keep the system OK and Cancel captions; okText and cancelText are only
            // added to the message. For example, okText "保存" and cancelText "放弃" append "确定：保存
            // 取消：放弃" after a blank line.
            OnUi(owner, () => result = MessageBox.Show(owner, $"{text}\n\n确定：{okText}    取消：{cancelText}", title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
            return result;
        }

        public static void Error(string text)
        {
            OnUi(null, () => MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        /// <summary>
        /// 在程序内浏览器中打开页面，关闭后返回
        /// </summary>
        public static void AlertPage(Form owner, string url, string title)
        {
            // ShowDialog blocks until the window closes, so the caller waits for it.
            OnUi(owner, () => new CefWindow { webUrl = url, Text = title }.ShowDialog(owner));
        }

        /// <summary>
        /// 账号封禁（403）或登录失效（401）提示
        /// </summary>
        public static void ShowAccountBaned(bool forbidden)
        {
            // When forbidden is true the ban message is shown; otherwise the login-expired message
            // is shown.
            Error(forbidden ? "您的账号已被封禁，请联系客服" : "登录已失效，请重新登录");
        }
    }
}
