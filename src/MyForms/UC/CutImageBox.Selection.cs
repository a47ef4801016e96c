/*
 * 选区：按原图像素设置截图框，按选区裁出图片。
 */
using System;
using System.Drawing;

namespace TikTokHelper.MyForms.UC
{
    public partial class CutImageBox
    {
        /// <summary>
        /// 设置 SelectionArea 时截图框占原图的百分比（按中心缩放），100 为整个选区
        /// </summary>
        public int SelectionPercentage { get; set; } = 100;

        private Rectangle selectionArea;

        /// <summary>
        /// 要截取的原图
        /// </summary>
        public Image SourceBitmap
        {
            get { return Image; }
            set { Image = value; }
        }

        /// <summary>
        /// 按截图框裁出的图片
        /// </summary>
        public Image CutImage()
        {
            return GetCutImage(out _, out _, out _, out _);
        }

        /// <summary>
        /// 选区（原图像素）
        /// </summary>
        public Rectangle SelectionArea
        {
            get { return selectionArea; }
            set
            {
                int w = value.Width * SelectionPercentage / 100, h = value.Height * SelectionPercentage / 100;
                selectionArea = new Rectangle(value.X + (value.Width - w) / 2, value.Y + (value.Height - h) / 2, w, h);
                Invalidate();
            }
        }

        /// <summary>
        /// 裁出 area 向外扩 marginX、marginY 像素（不超出原图）的部分
        /// </summary>
        public Image GetImageCut(Rectangle area, int marginX, int marginY)
        {
            if (Image == null) return null;
            var rect = Rectangle.Intersect(Rectangle.Inflate(area, marginX, marginY), new Rectangle(Point.Empty, Image.Size));
            var bmp = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (var g = Graphics.FromImage(bmp))
            {
                g.DrawImage(Image, new Rectangle(Point.Empty, bmp.Size), rect, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
