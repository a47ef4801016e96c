/*
 * 中译英：提示词交给后台翻译接口（config.ini [Server] AppServerUrl 的 /translate/cn2en），返回英文；请求失败时返回原文。
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.Common
{
    public class CNTransfer
    {
        public string CN2EN(string text)
        {
            try
            {
                using (var client = new WebClient())
                {
                    var reply = client.UploadValues(Config.AppServerUrl + "/translate/cn2en", new NameValueCollection { ["text"] = text ?? "" });
                    // A missing or null data field gives back the original text. A null input is
                    // sent as "" and returned as null.
                    return (string)JObject.Parse(Encoding.UTF8.GetString(reply))["data"] ?? text;
                }
            }
            catch (WebException)
            {
                return text;
            }
        }
    }
}
