/*
 * 程序目录与文件下载。
 */
using System;
using System.IO;
using System.Net;

namespace TikTokHelper.Helpers
{
    public static class Utilities
    {
        /// <summary>
        /// 程序所在目录（以目录分隔符结尾）
        /// </summary>
        public static string BasePath => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 把 url 下载到本路径，目录不存在时创建；返回是否成功与信息
        /// </summary>
        public static (bool, string) DownFile(this string path, string url)
        {
            try
            {
                // CreateDirectory does nothing when the folder exists. A path with no directory
                // part makes GetDirectoryName return empty, the call throws, and control goes to
                // the catch.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
                // On success the second item is the path; on failure it is the exception message.
                return (true, path);
            }
            catch (Exception ex)
            {
                // A partly written file is deleted, so a failed download leaves nothing at path.
                if (File.Exists(path)) File.Delete(path);
                return (false, ex.Message);
            }
        }
    }
}
