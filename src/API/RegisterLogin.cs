/*
 * V1 账号接口：登录、发送短信验证码、检查更新。地址取自 Config.AppServerUrl。
 */
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using TikTokHelper.Enitys;

namespace TikTokHelper.API
{
    /// <summary>
    /// Sends three form posts to the app server (login, SMS code, update check) through one generic
    /// Post, which URL-encodes the fields and deserializes the JSON reply into the requested type.
    /// A WebException does not escape Post. It becomes an AppLoginResponse with code -1 when that
    /// is the requested type, and a default-constructed instance for any other type. CheckUpdate
    /// relies on this: after a failed request its UpdateResponse has success false, so it returns
    /// null.
    /// </summary>
    public static class RegisterLogin
    {
        public static AppLoginResponse Login(string userName, string password)
        {
            // Credentials go as form fields "username" and "password" in the POST body.
            return Post<AppLoginResponse>("/api/app/login", new NameValueCollection { { "username", userName }, { "password", password } });
        }

        public static AppLoginResponse SmsSender(string mobile, bool isRegister)
        {
            // bool.ToString() sends "True" or "False" with a capital letter.
            return Post<AppLoginResponse>("/api/app/sms", new NameValueCollection { { "mobile", mobile }, { "register", isRegister.ToString() } });
        }

        /// <summary>
        /// 有新版本时返回更新内容，否则返回 null
        /// </summary>
        public static UpdateModel CheckUpdate(string version, int vendor)
        {
            // The vendor number is sent as its decimal text, so vendor 3 becomes "3".
            var response = Post<UpdateResponse>("/api/app/checkUpdate", new NameValueCollection { { "version", version }, { "vendor", vendor.ToString() } });
            // data is returned only when the server sets success, so an update present in data
            // with success false is still reported as null.
            return response.success ? response.data : null;
        }

        private static T Post<T>(string path, NameValueCollection form) where T : new()
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // UploadValues posts application/x-www-form-urlencoded and returns the raw
                    // reply bytes. The path is appended directly, so each path here starts with
                    // "/".
                    var body = client.UploadValues(Config.AppServerUrl + path, form);
                    // The reply is decoded as UTF-8 separately from the client's Encoding. JSON
                    // errors are not caught, because only WebException is handled below.
                    return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(body));
                }
            }
            catch (WebException ex)
            {
                var failure = new AppLoginResponse { code = -1, msg = "网络错误：" + ex.Message };
                // The pattern match succeeds only when T is AppLoginResponse or a base of it. Any
                // other T gets new T(), which is why the new() constraint is needed.
                return failure is T t ? t : new T();
            }
        }

        /// <summary>
        /// Reply shape for checkUpdate only. Json.NET ignores any other fields in the reply.
        /// </summary>
        private class UpdateResponse
        {
            public bool success { get; set; }
            public UpdateModel data { get; set; }
        }
    }

    /// <summary>
    /// 更新公告与界面参数
    /// </summary>
    public class UpdateModel
    {
        public string Version { get; set; }
        public string Content { get; set; }
        public string PhotoHeight { get; set; }
        public string PhotoWidth { get; set; }
        public string PhotoColor { get; set; }
        public string DatePickerClr { get; set; }
        public string DatePickerClrText { get; set; }
        public string DouYin_ChatNum { get; set; }
    }
}
