/*
 * 图片缓存：网址的图片下载一次后存在程序目录 cache\images 下（文件名取网址的哈希），
 * 之后从缓存读。本地路径直接读。读不到时返回 null。
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.DataBaseAccess
{
    public class StaticFileDBAccess
    {
        public string CacheFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "images");

        public Image GetImageByUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            try
            {
                var path = url;
                // A url that names an existing local file is read directly. Anything else is
                // looked up in the cache.
                if (!File.Exists(path))
                {
                    using (var md5 = MD5.Create())
                        path = Path.Combine(CacheFolder, BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", ""));
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(CacheFolder);
                        // Downloads only when no cached file exists, so each url is fetched once
                        // and later calls read the cached copy.
                        using (var client = new WebClient()) client.DownloadFile(url, path);
                    }
                }
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                    return new Bitmap(stream);
            }
            catch (Exception)
            {
                // Any failure, such as a failed download or a file that is not an image, returns
                // null instead of throwing.
                return null;
            }
        }
    }
}
