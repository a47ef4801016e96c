/*
 * Sets a WinForms control's Text from any thread. Calls from another thread go through a blocking
 * Invoke, and calls already on the control's UI thread set the text directly.
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Helper
{
    public static partial class MiscHelper
    {
        /// <summary>
        /// 设置控件文字，非界面线程时转到界面线程
        /// </summary>
        public static void SetText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                control.Invoke((MethodInvoker)delegate { control.Text = text; });
            }
            else
            {
                control.Text = text;
            }
        }
    }
}
