/*
 * 工具页控件样式：主题色。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.Utils
{
    public static partial class StyleExtensions
    {
        /// <summary>
        /// 按主题色设置控件颜色
        /// </summary>
        public static void StyleColorChange(this Control control, Color color)
        {
            // Sets only the control's ForeColor to the given theme colour and leaves its BackColor
            // as it is.
            control.ForeColor = color;
        }
    }
}
