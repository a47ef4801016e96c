/*
 * 后台接口的通用调用：把参数对象的属性以表单提交到 Config.AppServerUrl + 路径，返回 JSON 对象。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace TikTokHelper.V2
{
    /// <summary>
    /// POSTs each public property of args as a form field to Config.AppServerUrl with path appended
    /// directly, then parses the UTF-8 reply as a JSON object.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// 调用接口；网络错误时返回 code=-1 与 Message
        /// </summary>
        public static JObject 调用接口(string path, object args)
        {
            var form = new NameValueCollection();
            foreach (var p in args.GetType().GetProperties())
            {
                // Null property values become empty strings.
                form.Add(p.Name, System.Convert.ToString(p.GetValue(args)));
            }
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return JObject.Parse(Encoding.UTF8.GetString(client.UploadValues(Config.AppServerUrl + path, form)));
                }
            }
            catch (WebException ex)
            {
                // Only network failures become code -1; a reply that is not JSON still throws.
                return new JObject { ["code"] = -1, ["Message"] = "网络错误：" + ex.Message };
            }
        }
    }
}
