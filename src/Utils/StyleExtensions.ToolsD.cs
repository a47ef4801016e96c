/*
 * 工具页控件样式：主题色、标签样式。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.Utils
{
    /// <summary>
    /// 标签样式
    /// </summary>
    public enum LabType
    {
        /// <summary>
        /// 文件夹链接
        /// </summary>
        FolderLink,
    }

    public static partial class StyleExtensions
    {
        /// <summary>
        /// 按主题色设置控件颜色
        /// </summary>
        public static void StyleColorChange(this Control control, Color color)
        {
            control.ForeColor = color;
        }

        /// <summary>
        /// 设置标签样式和文字，font 为 null 时沿用原字体
        /// </summary>
        public static void StyleChange(this Label label, Font font, LabType type, string text)
        {
            Font baseFont = font ?? label.Font;
            if (type == LabType.FolderLink)
            {
                label.Font = new Font(baseFont, baseFont.Style | FontStyle.Underline);
                label.ForeColor = ConfigUtil.SkinConfig.MainColor.GetColor();
                label.Cursor = Cursors.Hand;
            }
            label.Text = text;
        }
    }
}
