/*
 * 以控件所在窗口为主窗口建询问框选项。
 */
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Dialogue;

namespace TikTokHelper.V2.Extentions
{
    public static class DialogExtentions
    {
        public static DialogFormOption GetDialogFormOption(this Control control, string message, string title)
        {
            // FindForm returns the form that contains the control, or null when the control is on
            // no form. In that case Owner is null.
            return new DialogFormOption { Owner = control.FindForm(), Message = message, Title = title };
        }
    }
}
