/*
 * 后台接口的同步调用：地址为 config.ini [Server] AppServerUrl 加接口路径，返回 ApiResult（msg、code、data）。
 * 请求失败时返回失败结果，消息为失败原因。
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Helpers
{
    public static class WebApi
    {
        /// <summary>
        /// GET 请求
        /// </summary>
        public static ApiResult Get(string path)
        {
            // GET goes through the same Send as POST, so it gets the same parsing and failure
            // handling.
            return Send(client => client.DownloadString(Url(path)));
        }

        /// <summary>
        /// POST 请求，body 的属性作为表单字段
        /// </summary>
        public static ApiResult Post(string path, object body)
        {
            var form = new NameValueCollection();
            // Each top-level property of body becomes one form field with its JSON value as text.
            // Nested objects become JSON text, and a null value becomes an empty string.
            foreach (var p in JObject.FromObject(body).Properties())
            {
                form[p.Name] = p.Value.ToString();
            }
            // UploadValues posts the fields URL-encoded, and the response bytes are decoded as
            // UTF-8.
            return Send(client => Encoding.UTF8.GetString(client.UploadValues(Url(path), form)));
        }

        private static string Url(string path)
        {
            // Leading slashes are stripped so exactly one slash joins the base and the path. For
            // example, "/a/b" and "a/b" give the same URL.
            return Config.AppServerUrl + "/" + path.TrimStart('/');
        }

        private static ApiResult Send(Func<WebClient, string> request)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // A response body of JSON null deserializes to null, which becomes a failure
                    // result.
                    return JsonConvert.DeserializeObject<ApiResult>(request(client)) ?? ApiResult.GetFailureEntity("请求失败");
                }
            }
            catch (Exception ex) when (ex is WebException || ex is JsonException)
            {
                // Only network and JSON errors become failure results. Other exceptions reach the
                // caller.
                return ApiResult.GetFailureEntity(ex.Message);
            }
        }
    }
}
