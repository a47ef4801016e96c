/*
 * 后台接口：卡密登录、发送短信、注册、找回密码、绑定手机号。地址取自 Config.AppServerUrl，
 * 以表单提交，返回 ApiResult（msg、code、data）。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Common
{
    /// <summary>
    /// Same signature as API_Helper.Login, so that method can be assigned to this delegate.
    /// </summary>
    public delegate ApiResult Login(string account, string cardKey);

    public static class API_Helper
    {
        /// <summary>
        /// 卡密登录，成功时保存令牌
        /// </summary>
        public static ApiResult Login(string account, string cardKey)
        {
            // Sent through Post, which adds the token header only when a token is already stored.
            var result = Post("/api/user/login", new NameValueCollection { { "account", account }, { "cardKey", cardKey } });
            if (result.Success)
            {
                // The token is kept for the process, and every later Post sends it. A null Data
                // converts to an empty string, which Post then leaves out.
                BaseSystem.BaseToken = Convert.ToString(result.Data);
            }
            return result;
        }

        public static ApiResult SendSms(string mobile)
        {
            return Post("/api/user/sendSms", new NameValueCollection { { "mobile", mobile } });
        }

        public static ApiResult Register(out bool flag, string mobile, string code, string pwd, string invite)
        {
            var result = Post("/api/user/register", new NameValueCollection { { "mobile", mobile }, { "code", code }, { "pwd", pwd }, { "invite", invite } });
            // flag mirrors Success, so callers can branch without reading the result.
            flag = result.Success;
            return result;
        }

        /// <summary>
        /// 找回密码：手机号 + 短信验证码 + 新密码
        /// </summary>
        public static ApiResult ResetPwd(string mobile, string code, string pwd)
        {
            return Post("/api/user/resetPwd", new NameValueCollection { { "mobile", mobile }, { "code", code }, { "pwd", pwd } });
        }

        public static ApiResult BindUserMoble(out string errorMessage, string cardId, string mobile, string code)
        {
            var result = Post("/api/user/bindMobile", new NameValueCollection { { "cardId", cardId }, { "mobile", mobile }, { "code", code } });
            // On success errorMessage is null; on failure it is the server's message.
            errorMessage = result.Success ? null : result.Message;
            return result;
        }

        /// <summary>
        /// 提交表单到后台，网络错误时返回失败结果
        /// </summary>
        internal static ApiResult Post(string path, NameValueCollection form)
        {
            try
            {
                // A new client is made for each call and disposed afterwards; responses are read
                // as UTF-8.
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    if (!string.IsNullOrEmpty(BaseSystem.BaseToken))
                    {
                        client.Headers["token"] = BaseSystem.BaseToken;
                    }
                    // UploadValues sends the fields as an HTTP POST form to the server address
                    // plus the path.
                    var body = client.UploadValues(Config.AppServerUrl + path, form);
                    // A JSON null body deserializes to null and becomes a failure result instead.
                    return JsonConvert.DeserializeObject<ApiResult>(Encoding.UTF8.GetString(body)) ?? ApiResult.GetFailureEntity("服务器无返回");
                }
            }
            catch (WebException ex)
            {
                // Network failures become a failure result carrying the exception message rather
                // than throwing.
                return ApiResult.GetFailureEntity("网络错误：" + ex.Message);
            }
        }
    }
}
