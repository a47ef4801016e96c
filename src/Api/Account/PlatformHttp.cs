/*
 * 抖音平台与后台的请求：平台地址取 config.ini [Platform] DouYinUrl，后台地址取 [Server] AppServerUrl。
 * 回复为 JSON；连不上时返回 null。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Api.Account
{
    /// <summary>
    /// Shared HTTP layer for platform and app-server calls. Each request uses a new WebClient,
    /// posts either a form or a file's raw bytes, and parses the UTF-8 reply as a JSON object. Only
    /// WebException becomes null, so a reply that is not a JSON object still throws from
    /// JObject.Parse.
    /// </summary>
    internal static class PlatformHttp
    {
        public static string DouYinUrl => new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinUrl").TrimEnd('/');

        public static JObject Post(string url, NameValueCollection form)
        {
            try
            {
                using (var client = new WebClient())
                {
                    return JObject.Parse(Encoding.UTF8.GetString(client.UploadValues(url, form)));
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        public static JObject PostFile(string url, string path)
        {
            try
            {
                using (var client = new WebClient())
                {
                    // The whole file is read into memory and sent as the body of a POST.
                    return JObject.Parse(Encoding.UTF8.GetString(client.UploadData(url, File.ReadAllBytes(path))));
                }
            }
            catch (WebException)
            {
                return null;
            }
        }
    }
}
