/*
 * 窗体的打开方式：ShowForm 以对话框打开窗体；网页窗体带标题和地址打开。
 */
using System.Windows.Forms;
using TikTokHelper.V2.Forms.Finance;

namespace TikTokHelper.Dependency
{
    public static class FormExtensions
    {
        /// <summary>
        /// 以对话框打开窗体，关闭后返回结果
        /// </summary>
        public static DialogResult ShowForm(this Form form)
        {
            // Blocks until the form closes.
            return form.ShowDialog();
        }

        /// <summary>
        /// 设置标题和网页地址后打开网页窗体
        /// </summary>
        public static DialogResult ShowForm(this CommonWebForm form, string title, string url)
        {
            // Title and address are set before ShowDialog so the form already has them when it
            // opens. Text is also set so the window caption shows the title.
            form.FormTitle = title;
            form.WebUrl = url;
            form.Text = title;
            return form.ShowDialog();
        }
    }
}
