/*
 * 图片区域选择：显示图片，按住鼠标拖出一个矩形，关闭后 left/top/width/height 为所选区域（图片坐标）。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Common
{
    public class PictureShow : Form
    {
        public int left, top, width, height;
        private Point start;
        private readonly PictureBox pictureBox1 = new PictureBox { Name = "pictureBox1", Location = new Point(0, 0), SizeMode = PictureBoxSizeMode.AutoSize };

        public PictureShow(string img, string title)
        {
            this.Name = "PictureShow";
            this.Text = title;
            // The image is copied into a new Bitmap and the loaded one disposed, so the file is
            // not kept open.
            using (var image = Image.FromFile(img)) pictureBox1.Image = new Bitmap(image);
            // The picture box sits at 0,0 and auto-sizes, and the client area matches the image,
            // so mouse positions are image coordinates.
            this.ClientSize = pictureBox1.Image.Size;
            this.Controls.Add(pictureBox1);
            pictureBox1.MouseDown += (s, e) => start = e.Location;
            pictureBox1.MouseUp += (s, e) =>
            {
                // Min/max normalization allows dragging in any direction. For example, down at
                // (50,80) and up at (10,20) gives left 10, top 20, width 40, height 60.
                var r = Rectangle.FromLTRB(System.Math.Min(start.X, e.X), System.Math.Min(start.Y, e.Y), System.Math.Max(start.X, e.X), System.Math.Max(start.Y, e.Y));
                left = r.Left; top = r.Top; width = r.Width; height = r.Height;
                pictureBox1.Invalidate();
            };
            // Before any drag, all four fields are 0, so the rectangle drawn is empty.
            pictureBox1.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.Red, left, top, width, height);
        }
    }
}
