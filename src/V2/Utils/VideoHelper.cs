/*
 * 封面图片的宽高：从网址或本地路径读图。读不到时返回 false。
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace TikTokHelper.V2.Utils
{
    public static class VideoHelper
    {
        /// <summary>
        /// Reads the whole picture into memory and lets GDI+ decode it from a MemoryStream. height
        /// and width are set only on success, so on a false return they keep the caller's values.
        /// </summary>
        public static bool GetPictureAvgerHeightAndWidth(string url, ref int height, ref int width)
        {
            if (string.IsNullOrEmpty(url)) return false;
            try
            {
                byte[] bytes;
                // A string naming an existing file is read from disk; any other string is
                // downloaded. A failed download or an undecodable image is caught below and
                // becomes false.
                if (File.Exists(url))
                    bytes = File.ReadAllBytes(url);
                else
                    using (var client = new WebClient()) bytes = client.DownloadData(url);
                using (var ms = new MemoryStream(bytes))
                using (var image = Image.FromStream(ms))
                {
                    height = image.Height;
                    width = image.Width;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
