/*
 * Queries a remote IP lookup service over HTTP. GetLocation asks about one address and returns its
 * ip and country in a dictionary, absorbing every failure. GetGlobalIP asks about the caller's own
 * address and returns the raw, trimmed response text. Both calls block the calling thread until
 * the reply arrives, so they suit a background thread rather than the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// IP地址
    /// </summary>
    class IPAddressHelper
    {
        /// <summary>
        /// 获取IP及所在国家
        /// http://ip.taobao.com/service/getIpInfo.php?ip= IP地址
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetLocation(string ipAddress)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                string Url = $"{Config.IpServiceUrl}/service/getIpInfo.php?ip={ipAddress}";
                HttpClient client = new HttpClient();
                // .Result blocks until the request completes; network or HTTP failures surface
                // here as exceptions and are caught below.
                var response = client.GetAsync(Url).Result;
                string result = response.Content.ReadAsStringAsync().Result;
                // The reply is parsed as received, so the JSON reader decodes any escape sequences.
                JObject obj = (JObject)JsonConvert.DeserializeObject(result);
                // Entries are added only when the service reports code "0"; any other code gives
                // an empty dictionary.
                if (obj["code"].ToString() == "0")
                {
                    dic.Add("ip", obj["data"]["ip"].ToString()); ;
                    dic.Add("country", obj["data"]["country"].ToString());
                }
                return dic;

            }
            catch (Exception)
            {
                // Any failure, including a missing data field, returns whatever was added so far,
                // so callers should check for the "ip" and "country" keys rather than assume both
                // exist.
                return dic;
            }
        }

        /// <summary>
        /// 获取全球IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetGlobalIP()
        {
            string ipStringResult = "";

            Uri siteUrl = new Uri($"{Config.IpServiceUrl}/service/getIpInfo.php?ip=myip");
            HttpWebRequest request = HttpWebRequest.Create(siteUrl) as HttpWebRequest;

            request.UserAgent = ".NET Framework Example Client";
            // A null Proxy sends the request directly instead of through the system default proxy.
            request.Proxy = null;
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                // Error statuses make GetResponse throw WebException before this check, and that
                // exception is not caught here; other non-OK statuses leave the empty string.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // read data from response stream
                    System.IO.Stream receiveStream = response.GetResponseStream();
                    // encoding
                    Encoding encode = System.Text.Encoding.UTF8;
                    using (System.IO.StreamReader readStream = new System.IO.StreamReader(receiveStream, encode))
                    {
                        ipStringResult = readStream.ReadToEnd().Trim();
                    }
                }
            }

            return ipStringResult;
        }
    }
}
