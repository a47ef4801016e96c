/*
 * 窗体的主题状态：明暗模式、标签页背景开关、当前活动窗体，以及关闭窗体中标签页的背景。
 */
using System.Windows.Forms;

namespace TikTokHelper.Tools
{
    public static partial class FormHelper
    {
        /// <summary>
        /// 0 浅色，1 深色
        /// </summary>
        public static int model;

        /// <summary>
        /// 是否关闭首页标签背景
        /// </summary>
        public static bool IsCloseTabBg;

        /// <summary>
        /// 当前活动窗体的名称
        /// </summary>
        public static string ActiveFormName = string.Empty;

        /// <summary>
        /// 去掉打开的窗体及其中标签页的背景图；formName 不为空时只处理该窗体
        /// </summary>
        public static void CloseAllParentForm(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!string.IsNullOrEmpty(formName) && form.Name != formName) continue;
                form.BackgroundImage = null;
                CloseTabBg(form.Controls);
            }
        }

        private static void CloseTabBg(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is TabPage) control.BackgroundImage = null;
                CloseTabBg(control.Controls);
            }
        }
    }
}
