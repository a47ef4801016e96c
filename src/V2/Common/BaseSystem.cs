/*
 * 系统级数据：登录令牌、本地版本号，以及版本检查、短信、绑定手机号等后台接口。
 */
using Newtonsoft.Json;
using System.Collections.Specialized;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Common
{
    public static class BaseSystem
    {
        /// <summary>
        /// One shared SystemApi instance for the whole program.
        /// </summary>
        public static readonly SystemApi API = new SystemApi();

        /// <summary>
        /// 登录后的令牌
        /// </summary>
        public static string BaseToken { get; set; }

        /// <summary>
        /// 本地程序版本
        /// </summary>
        public static string LocalVersion => typeof(BaseSystem).Assembly.GetName().Version.ToString();
    }

    public class SystemApi
    {
        public ApiResult SendSms(string mobile)
        {
            return API_Helper.SendSms(mobile);
        }

        public ApiResult Bind_mobile(string mobile)
        {
            // Sends only mobile, to the same endpoint BindUserMoble calls with cardId and code.
            return API_Helper.Post("/api/user/bindMobile", new NameValueCollection { { "mobile", mobile } });
        }

        /// <summary>
        /// 取服务器上的最新版本信息
        /// </summary>
        public VersionInfoResult GetVersionInfo()
        {
            // The local assembly version is sent so the server can compare it.
            var result = API_Helper.Post("/api/version", new NameValueCollection { { "version", BaseSystem.LocalVersion } });
            // Data is turned back into JSON text and parsed as VersionInfoResult. Null data yields
            // an empty instance, with pop_times 0 and the other fields null.
            var info = result.Data == null ? new VersionInfoResult() : JsonConvert.DeserializeObject<VersionInfoResult>(result.Data.ToString());
            // Success comes from the outer result, because it is excluded from JSON.
            info.Success = result.Success;
            // A msg inside data takes priority; otherwise the outer message is used.
            info.msg = info.msg ?? result.Message;
            return info;
        }
    }

    public class VersionInfoResult
    {
        [JsonIgnore]
        public bool Success { get; set; }
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// 0 可选更新，1 强制更新
        /// </summary>
        public int pop_times { get; set; }
        public string msg { get; set; }
    }
}
