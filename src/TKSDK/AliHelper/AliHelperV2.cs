/*
 * 阿里云公共入口：aliyunDemo 换算字幕位置，client 向服务地址（Config.AppServerUrl）提交请求并取外网上传地址。
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.TKSDK.AliHelper
{
    public static class AliHelperV2
    {
        public static readonly AliyunDemo aliyunDemo = new AliyunDemo();
        public static readonly AliClient client = new AliClient();

        public class AliyunDemo
        {
            /// <summary>
            /// 字幕位置 → ASS 对齐值（小键盘方位）和位置名称；已是数字时原样返回
            /// </summary>
            public (string, string) GetAlignment(string location)
            {
                switch (location)
                {
                    case "顶部": return ("8", location);
                    case "中间": return ("5", location);
                    case "底部": case "": case null: return ("2", "底部");
                    default: return (location, location);
                }
            }
        }

        public class AliClient
        {
            private static readonly HttpClient http = new HttpClient();

            /// <summary>
            /// 以表单文件提交数据，返回服务的应答文本
            /// </summary>
            public async Task<string> HttpPostAsync(string apiUrl, byte[] data, string filename, string contenttype)
            {
                var file = new ByteArrayContent(data);
                file.Headers.ContentType = MediaTypeHeaderValue.Parse(contenttype);
                var form = new MultipartFormDataContent { { file, "file", filename } };
                var response = await http.PostAsync(Config.AppServerUrl + apiUrl, form);
                return await response.Content.ReadAsStringAsync();
            }

            /// <summary>
            /// 从应答中取上传地址，内网域名（-internal）换成外网域名
            /// </summary>
            public string GetUploadUrlOutnet(string result)
            {
                var url = (string)JObject.Parse(result).SelectToken("data.url") ?? "";
                return url.Replace("-internal.aliyuncs.com", ".aliyuncs.com");
            }
        }
    }
}
