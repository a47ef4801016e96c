/*
 * 向后台提交 JSON 请求。
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace TikTokHelper.Tools.DataHelper
{
    public static partial class HttpRequestHelper
    {
        /// <summary>
        /// POST 对象的 JSON，返回响应正文；请求失败时返回失败原因
        /// </summary>
        public static string PostHttpResponse(string url, object data)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    return client.UploadString(url, "POST", JsonHelper.SerializeObject(data));
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    var body = reader.ReadToEnd();
                    return string.IsNullOrEmpty(body) ? ex.Message : body;
                }
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentException || ex is NotSupportedException)
            {
                return ex.Message;
            }
        }
    }
}
