/*
 * 素材网站磁贴的图片：没有资源文件，按名称画一张纯色底、写着名称的小图。
 */
using System.Drawing;

namespace TikTokHelper.Properties
{
    internal static partial class Resources
    {
        internal static Bitmap 体育 => Tile("体育");

        internal static Bitmap 光环 => Tile("光环");

        internal static Bitmap 党政 => Tile("党政");

        internal static Bitmap 公益 => Tile("公益");

        internal static Bitmap 军情 => Tile("军情");

        internal static Bitmap 剪辑 => Tile("剪辑");

        internal static Bitmap 古迹 => Tile("古迹");

        internal static Bitmap 商业 => Tile("商业");

        internal static Bitmap 商周 => Tile("商周");

        internal static Bitmap 喝酒 => Tile("喝酒");

        internal static Bitmap 园林 => Tile("园林");

        internal static Bitmap 围观 => Tile("围观");

        internal static Bitmap 国情 => Tile("国情");

        internal static Bitmap 外星人 => Tile("外星人");

        internal static Bitmap 夜色 => Tile("夜色");

        internal static Bitmap 学生团体 => Tile("学生团体");

        internal static Bitmap 广告 => Tile("广告");

        internal static Bitmap 搞笑 => Tile("搞笑");

        internal static Bitmap 新视觉 => Tile("新视觉");

        internal static Bitmap 明星 => Tile("明星");

        internal static Bitmap 校园 => Tile("校园");

        internal static Bitmap 演讲 => Tile("演讲");

        internal static Bitmap 真人 => Tile("真人");

        internal static Bitmap 社会新闻 => Tile("社会新闻");

        internal static Bitmap 美女美食 => Tile("美女美食");

        internal static Bitmap 自然 => Tile("自然");

        internal static Bitmap 芙蓉街 => Tile("芙蓉街");

        internal static Bitmap 落地生根 => Tile("落地生根");

        internal static Bitmap 财经 => Tile("财经");

        internal static Bitmap 都市 => Tile("都市");

        internal static Bitmap 镜头 => Tile("镜头");

        internal static Bitmap 青春里 => Tile("青春里");

        internal static Bitmap 风云 => Tile("风云");

        internal static Bitmap 餐饮食 => Tile("餐饮食");

        internal static Bitmap 高清 => Tile("高清");
        /// <summary>
        /// 按名称画图：颜色由名称决定，名称居中
        /// </summary>
        private static Bitmap Tile(string name)
        {
            var bmp = new Bitmap(120, 90);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            {
                g.Clear(Color.FromArgb(255, 60 + (name.GetHashCode() & 0x7F), 90, 160));
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(name, font, Brushes.White, new RectangleF(0, 0, bmp.Width, bmp.Height), format);
            }
            return bmp;
        }
    }
}
