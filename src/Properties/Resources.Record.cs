/*
 * 录制按钮的图标：暂停、开始、播放，按需画出。
 */
using System.Drawing;

namespace TikTokHelper.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// 暂停（两道竖条）
        /// </summary>
        internal static Image Pause => Draw(g => { g.FillRectangle(Brushes.White, 5, 4, 5, 16); g.FillRectangle(Brushes.White, 14, 4, 5, 16); });

        /// <summary>
        /// 开始（圆点）
        /// </summary>
        internal static Image Start => Draw(g => g.FillEllipse(Brushes.Red, 4, 4, 16, 16));

        /// <summary>
        /// 播放（三角）
        /// </summary>
        internal static Image Play2 => Draw(g => g.FillPolygon(Brushes.White, new[] { new Point(6, 4), new Point(20, 12), new Point(6, 20) }));

        private static Image Draw(System.Action<Graphics> paint)
        {
            var image = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(image))
            {
                paint(g);
            }
            return image;
        }
    }
}
