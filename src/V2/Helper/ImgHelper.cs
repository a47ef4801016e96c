/*
 * 图片辅助：视频截帧（ffmpeg）、不锁文件地读图、把与左上角颜色相近的像素变透明后存 PNG。
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;

namespace TikTokHelper.V2.Helper
{
    public static class ImgHelper
    {
        /// <summary>
        /// 视频第 1 秒的画面，取不到时为 null
        /// </summary>
        public static Image GetPreViewImage(string video)
        {
            // A missing file returns null before ffmpeg is started.
            if (!File.Exists(video))
            {
                return null;
            }
            MemoryStream ms = new MemoryStream();
            FFMpegHelper.FFMpeg.GetImage(video, TimeSpan.FromSeconds(1.0), ms);
            // Image.FromStream needs its stream kept open for the image's lifetime, so ms is not
            // disposed. An empty stream means ffmpeg produced no frame.
            return ms.Length == 0 ? null : Image.FromStream(ms);
        }

        /// <summary>
        /// 读图片文件（读入内存，不锁文件）
        /// </summary>
        public static Image GetImage(string path)
        {
            // All bytes are read first, so the file is closed at once and can be replaced or
            // deleted while the image is in use.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        /// <summary>
        /// 截取视频第 1 秒的画面存为图片，返回是否成功
        /// </summary>
        public static bool GetImage(string video, string outImage)
        {
            // The exit code is ignored, and success is judged only by whether outImage exists
            // afterwards. ffmpeg picks the image format from outImage's extension.
            FFMpegHelper.FFMpeg.Run("-y -v error -ss 1 -i \"" + video + "\" -frames:v 1 \"" + outImage + "\"");
            return File.Exists(outImage);
        }

        public static Task<Image> LoadImageFromBytes(byte[] bytes)
        {
            // Decoding runs on a thread-pool thread. The MemoryStream stays open because the image
            // needs it.
            return Task.Run(() => Image.FromStream(new MemoryStream(bytes)));
        }

        /// <summary>
        /// 截取视频中间时刻的画面，存为 path.png 并返回该路径；失败返回 null
        /// </summary>
        public static Task<string> SaveVideoAverageScreenshotAsync(string video, string path)
        {
            return Task.Run(() =>
            {
                if (!File.Exists(video))
                {
                    return null;
                }
                string outPng = path + ".png";
                // Seeks to half the duration: if getSecond gives 30, the frame is taken at 15
                // seconds.
                double half = Helpers.FfmpegHelper.getSecond(video) / 2;
                FFMpegHelper.FFMpeg.Run("-y -v error -ss " + half.ToString(System.Globalization.CultureInfo.InvariantCulture) + " -i \"" + video + "\" -frames:v 1 \"" + outPng + "\"");
                // Returns null both for a missing video and when ffmpeg wrote no file.
                return File.Exists(outPng) ? outPng : null;
            });
        }

        public static void CreateTransparentPng(string image, string outPng, int tolerance)
        {
            // The source file is not locked while the work runs, and the loaded copy is disposed
            // once the PNG is written.
            using (Image img = GetImage(image))
            {
                CreateTransparentPng(img, outPng, tolerance);
            }
        }

        /// <summary>
        /// 与左上角颜色各通道相差不超过 tolerance 的像素变透明，存为 PNG
        /// </summary>
        public static void CreateTransparentPng(Image image, string outPng, int tolerance)
        {
            // Copying into a new Bitmap gives a 32-bit ARGB canvas that can hold transparency and
            // leaves the caller's image untouched.
            using (Bitmap bmp = new Bitmap(image))
            {
                // The top-left pixel is the key colour. With tolerance 10 and key (250,250,250),
                // pixel (241,255,245) differs by 9, 5 and 5, so it becomes transparent.
                Color key = bmp.GetPixel(0, 0);
                for (int y = 0; y < bmp.Height; y++)
                {
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Alpha is not compared. Tolerance 0 matches only the exact key colour,
                        // and a negative tolerance matches nothing.
                        if (Math.Abs(c.R - key.R) <= tolerance && Math.Abs(c.G - key.G) <= tolerance && Math.Abs(c.B - key.B) <= tolerance)
                        {
                            bmp.SetPixel(x, y, Color.Transparent);
                        }
                    }
                }
                // File.Create overwrites an existing outPng.
                using (FileStream fs = File.Create(outPng))
                {
                    bmp.Save(fs, ImageFormat.Png);
                }
            }
        }
    }
}
