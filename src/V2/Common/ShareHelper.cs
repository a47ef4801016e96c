/*
 * 共用的小工具：下载更新包、检查服务器通道、去空白。
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CefSharp.Handler;

namespace TikTokHelper.V2.Common
{
    public static class ShareHelper
    {
        /// <summary>
        /// 把文件下载到程序目录
        /// </summary>
        public static void Download2(string url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    // The saved name is the last segment of the URL path, with the query ignored.
                    // For example, a path ending in /a/pkg.zip saves pkg.zip in the program
                    // folder.
                    client.DownloadFile(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(new Uri(url).LocalPath)));
                }
            }
            catch (WebException ex)
            {
                // Only network errors are caught, and they are logged.
                AppLogHelper.ErrorWithNoWrite("下载失败：" + ex.Message);
            }
        }
    }

    public static class Network
    {
        /// <summary>
        /// 服务器通道是否可连接
        /// </summary>
        public static bool sendToP2p()
        {
            try
            {
                // Host and port come from the server address; without an explicit port, the
                // scheme's default (80 for http) is used.
                var uri = new Uri(Config.AppServerUrl);
                using (var client = new TcpClient())
                {
                    // Waits at most 3000 ms, and a timeout returns false. Connection errors
                    // surface from Wait as AggregateException and are caught below.
                    return client.ConnectAsync(uri.Host, uri.Port).Wait(3000) && client.Connected;
                }
            }
            catch (Exception ex) when (ex is UriFormatException || ex is SocketException || ex is AggregateException)
            {
                return false;
            }
        }
    }

    public static class StringExtend
    {
        public static string TrimSafe(this string value)
        {
            // Null becomes an empty string, so callers can trim without a null check.
            return value == null ? string.Empty : value.Trim();
        }
    }

    /// <summary>
    /// 公告页的请求处理
    /// </summary>
    public class ApiRequestHandler : RequestHandler
    {
    }
}
