/*
 * 程序图标：窗体图标用系统图标（不带图片资源）。
 */
using System.Drawing;

namespace TikTokHelper.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// 正常状态图标
        /// </summary>
        internal static Icon favicon => SystemIcons.Application;

        /// <summary>
        /// 未授权（灰色）状态图标
        /// </summary>
        internal static Icon GreyIcon2 => SystemIcons.Shield;
    }
}
