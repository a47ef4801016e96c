/*
 * 下载文件到本地，边下载边报告进度（0-100）。失败时删除未下完的文件并返回 false。
 */
using System;
using System.IO;
using System.Net;

namespace TikTokHelper.Utils.CommonUtils
{
    public static class HttpDownloadUtil
    {
        public static bool DownloadFile(string url, string savePath, Action<int, string> progress, string fileId)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = File.Create(savePath))
                {
                    var total = response.ContentLength;
                    var buffer = new byte[64 * 1024];
                    long done = 0;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        done += read;
                        if (total > 0)
                        {
                            progress?.Invoke((int)(done * 100 / total), fileId);
                        }
                    }
                }
                progress?.Invoke(100, fileId);
                return true;
            }
            catch (Exception)
            {
                if (File.Exists(savePath)) File.Delete(savePath);
                return false;
            }
        }
    }
}
