/*
 * 标签样式：按类型设置标签的文字、颜色和点击事件；按名称查找子控件。
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.CommonPart
{
    /// <summary>
    /// 标签类型
    /// </summary>
    public enum LabType
    {
        /// <summary>
        /// 目录链接
        /// </summary>
        FolderLink
    }

    public static class LabelStyle
    {
        /// <summary>
        /// 设置标签样式：目录链接为蓝色、手形光标；click 不为空时点击执行
        /// </summary>
        public static void StyleChange(this Label label, Action click, LabType type, string text)
        {
            label.Text = text;
            // Only FolderLink changes color and cursor; the text is set for every type.
            if (type == LabType.FolderLink)
            {
                label.ForeColor = Color.RoyalBlue;
                label.Cursor = Cursors.Hand;
            }
            if (click != null)
            {
                // Handlers add up: styling the same label twice with a click action makes one
                // click run both actions.
                label.Click += (s, e) => click();
            }
        }

        /// <summary>
        /// 按名称查找子控件（含各层子控件），找不到为 null
        /// </summary>
        public static T FindControl<T>(this Control parent, string name) where T : Control
        {
            // Find with true searches every nested level; the first match of type T is returned,
            // so a same-named control of another type is skipped.
            return parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }
    }

    public partial class LogoBox
    {
        /// <summary>
        /// 日志框边框和文字使用主色
        /// </summary>
        public void StyleColorChange(Color color)
        {
            // One color is used for both the box border and the inner logBox text.
            this.BorderColor = color;
            this.logBox.ForeColor = color;
        }
    }
}
