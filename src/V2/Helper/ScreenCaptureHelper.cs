/*
 * 屏幕截图：取整个屏幕区域，把指定区域截成位图。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Helper
{
    public static partial class ScreenCaptureHelper
    {
        /// <summary>
        /// 所有显示器合起来的区域
        /// </summary>
        public static Rectangle GetScreenArea()
        {
            // VirtualScreen spans all monitors, so its Left or Top can be negative when a monitor
            // sits left of or above the primary one.
            return SystemInformation.VirtualScreen;
        }

        /// <summary>
        /// 截取屏幕上 area 区域，位图左上角对应 area 的左上角
        /// </summary>
        public static Bitmap CaptureScreenClientArea(Rectangle area)
        {
            // A zero width or height makes the Bitmap constructor throw. The caller owns the
            // returned bitmap and must dispose it.
            var bmp = new Bitmap(area.Width, area.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                // Copies from area's screen position into the bitmap at (0,0), at area's full
                // size.
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            return bmp;
        }
    }
}
