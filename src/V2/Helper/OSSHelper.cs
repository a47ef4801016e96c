/*
 * OSS 文件读取：按地址取文件的文本内容。
 */
using System.Net;
using System.Text;

namespace TikTokHelper.V2.Helper
{
    public static class OSSHelper
    {
        public static string GetContent(string url)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Downloads the whole body synchronously and decodes it as UTF-8. Network and HTTP
                // errors reach the caller as WebException.
                return wc.DownloadString(url);
            }
        }
    }
}
