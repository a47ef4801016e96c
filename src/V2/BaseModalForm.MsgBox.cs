/*
 * Shows a message box owned by this modal form, so it stays in front of the form.
 */
using System.Windows.Forms;

namespace TikTokHelper.V2
{
    public partial class BaseModalForm
    {
        /// <summary>
        /// 在本窗口上显示一条提示
        /// </summary>
        protected void MsgBox(string msg)
        {
            MessageBox.Show(this, msg);
        }
    }
}
