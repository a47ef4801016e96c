/*
 * 模板卡片用到的图片：不带图片文件，按尺寸画出纯色底图。
 */
using System.Drawing;

namespace TikTokHelper.Properties
{
    internal static partial class Resources
    {
        private static Image Plain(int width, int height, Color color)
        {
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>
        /// 模板卡片背景
        /// </summary>
        internal static Image ICONO_Share_bg => Plain(165, 235, Color.White);

        /// <summary>
        /// 封面加载前的占位图
        /// </summary>
        internal static Image ImageDefault => Plain(60, 98, Color.Gainsboro);
    }
}
