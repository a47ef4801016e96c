/*
 * 用户中心的后台请求：账户统计与账户资料、重新登录。请求失败时返回 Code 为 -1 的结果。
 */
using Newtonsoft.Json;
using System;
using TikTokHelper.Enitys.account;
using TikTokHelper.Tools.DataHelper;

namespace TikTokHelper.HttpRequest
{
    /// <summary>
    /// Both public calls go through Post, so they share the same parsing and the same Code -1
    /// fallback.
    /// </summary>
    public static class UserCenterService
    {
        /// <summary>
        /// 最近一次成功登录的结果
        /// </summary>
        public static UserLoginResult _userLoginCache;

        /// <summary>
        /// 账户统计（评论、点赞、发布、粉丝）和账户资料
        /// </summary>
        public static AccountStatics GetAccountStatics()
        {
            // Sends the current user and mobile number as read from config. A response that fails
            // to parse gives Code -1 with null Data and UserInfo.
            return Post<AccountStatics>("/capi/Account/GetAccountStatics", new { User = GData.user, Mobile = GData.MobileNumber }) ?? new AccountStatics { Code = -1 };
        }

        /// <summary>
        /// 用账号密码登录，client 为随请求提交的客户端信息（可为 null）
        /// </summary>
        public static UserLoginResult UserLogin(string user, string pass, object client)
        {
            // Uses the same -1 fallback. _userLoginCache is not set in this method, so a caller
            // that wants the cache must store the result.
            return Post<UserLoginResult>("/capi/Account/UserLogin", new { User = user, Pass = pass, Client = client }) ?? new UserLoginResult { Code = -1 };
        }

        private static T Post<T>(string path, object body) where T : class
        {
            // On a JsonException, the path, error and raw text are logged through VideoService and
            // null is returned, which each public method replaces with a Code -1 result.
            var text = HttpRequestHelper.PostHttpResponse(GData._setting.Api + path, body);
            try
            {
                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (JsonException ex)
            {
                VideoService.ReWriteLogFile(path + " " + ex.Message + " " + text);
                return null;
            }
        }
    }

    /// <summary>
    /// Response shape for GetAccountStatics. The counts in Data arrive as strings, not numbers.
    /// </summary>
    public class AccountStatics
    {
        public int Code { get; set; }

        public AccountStaticsData Data { get; set; }

        public AccountUserInfo UserInfo { get; set; }
    }

    public class AccountStaticsData
    {
        public string post_comment { get; set; }

        public string post_like { get; set; }

        public string video_publish { get; set; }

        public string fans { get; set; }
    }

    public class AccountUserInfo
    {
        public string mobile { get; set; }

        public string CreatedTime { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// If the response has no VipEndDate, it stays at DateTime.MinValue.
        /// </summary>
        public DateTime VipEndDate { get; set; }

        public UserNode UserNodeInfo { get; set; }
    }

    /// <summary>
    /// 会员等级
    /// </summary>
    public class UserNode
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Info has the same AccountDto type that GData saves and reads.
    /// </summary>
    public class UserLoginResult
    {
        public int Code { get; set; }

        public AccountDto Info { get; set; }
    }
}
