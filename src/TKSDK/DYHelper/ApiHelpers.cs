/*
 * Sends a named method call to the vendor backend and returns the parsed ApiResult. PostToServer
 * builds the URL from Config values and the method name, posts the parameters as a form body built
 * by ParseToString, and blocks until the JSON reply has been read and deserialized. Every QR-login
 * and account-info class goes through this one entry point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace TikTokHelper.TKSDK.DYHelper
{
    using Helpers;
    using Newtonsoft.Json;
    public class ApiHelpers
    {
        public static ApiResult PostToServer(IDictionary<string, string> dic, string methodName)
        {
            using (var httpClient = new HttpClient())
            {
                HttpContent content = null;
                // A null dictionary leaves the content null, so the post goes out with no body.
                if (dic != null)
                {
                    content = new StringContent(ParseToString(dic), Encoding.UTF8, "application/x-www-form-urlencoded");
                }
                string url = string.Format(Config.AlipayUrlPrefix, Config.AppServerUrl, methodName);
                var tx = httpClient.PostAsync(url, content);

                return JsonConvert.DeserializeObject<ApiResult>(tx.Result.Content.ReadAsStringAsync().Result);
            }
        }
        public static string ParseToString(IDictionary<string, string> parameters)
        {
            var sb = new StringBuilder();
            var tm = parameters as SortedDictionary<string, string>;
            // A SortedDictionary passed in is used as it is, and any other dictionary is copied
            // into one, so pairs are always written in key order.
            foreach (var kv in tm is null ? new SortedDictionary<string, string>(parameters) : tm)
            {
                var key = kv.Key;
                // A key named sign, in any letter case, is never written to the body.
                if (key.Equals("sign", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                var value = kv.Value;
                if (AopUtils.IsCheckEmpty(key) || AopUtils.IsCheckEmpty(kv.Value))
                {
                    continue;
                }
                sb.Append(key).Append("=").Append(System.Web.HttpUtility.UrlEncode(value, Encoding.UTF8)).Append("&");
            }
            // Drops the trailing ampersand. For example, {b:2, a:1, sign:x} gives a=1&b=2, and an
            // empty or fully skipped dictionary gives an empty string.
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }
    }
}
