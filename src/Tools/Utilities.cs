/*
 * 配色用的工具：Material 色系名称、颜色转名称。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MaterialSkin;

namespace TikTokHelper.Tools
{
    public static partial class Utilities
    {
        /// <summary>
        /// Material 调色板的色系名称
        /// </summary>
        public static IEnumerable<string> ColorNames { get; } = new[]
        {
            "Red", "Pink", "Purple", "DeepPurple", "Indigo", "Blue", "LightBlue", "Cyan", "Teal", "Green",
            "LightGreen", "Lime", "Yellow", "Amber", "Orange", "DeepOrange", "Brown", "Grey", "BlueGrey"
        };

        /// <summary>
        /// 颜色转名称：调色板中有的用色名（如 Blue200），否则用 #RRGGBB
        /// </summary>
        public static string PrimaryColorToString(Color color)
        {
            var primary = (Primary)(color.ToArgb() & 0xFFFFFF);
            return Enum.IsDefined(typeof(Primary), primary) ? primary.ToString() : ColorTranslator.ToHtml(Color.FromArgb(255, color));
        }
    }
}
