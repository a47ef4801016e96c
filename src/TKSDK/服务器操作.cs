/*
 * 图片操作：从图片中截取一块区域。
 */
using System.Drawing;

namespace TKSDK
{
    public class 服务器操作
    {
        public class 无状态
        {
            /// <summary>
            /// 截取图片 path 中以 (x, y) 为左上角、宽 width 高 height 的区域
            /// </summary>
            public static Image 截图(string path, int width, int height, int x, int y)
            {
                using (var img = Image.FromFile(path))
                {
                    var bmp = new Bitmap(width, height);
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(img, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
                    }
                    return bmp;
                }
            }
        }
    }
}
