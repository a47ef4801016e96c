/*
 * 图片读取。
 */
using System.Drawing;
using System.IO;

namespace TikTokHelper.Helpers
{
    public static class ImageCommon
    {
        /// <summary>
        /// 读入图片，不占用文件
        /// </summary>
        public static Image ReadtoImg(string path)
        {
            // The file is read fully into memory and copied into a new Bitmap before the stream
            // closes. The returned image therefore does not hold the file open.
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
