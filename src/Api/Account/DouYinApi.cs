/*
 * 抖音开放平台：读取账号草稿箱、把草稿带着挂载信息发布出去。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using TikTokHelper.Models;
using static TikTokHelper.Api.DouYinAPI.PostData.EnterpriseMatrixPostVideoData;

namespace TikTokHelper.Api.Account
{
    /// <summary>
    /// Wraps three platform calls made through PlatformHttp: a cookie check, listing an account's
    /// draft box, and posting a draft. The draft calls treat a null reply (network failure) or a
    /// nonzero status_code as failure. They then put "网络异常" or the reply's status_msg in err and
    /// leave IsSuccess false. GetCookieAsync instead returns default(T) on a null reply and
    /// converts the whole reply otherwise. PostVideo sends the form built by
    /// SyvarioVideoCoverDataPush plus the sign, and returns the platform's aweme_id.
    /// </summary>
    public class DouYinApi
    {
        public class ApiResponse<T>
        {
            /// <summary>
            /// Stays false unless the platform answered with status_code 0.
            /// </summary>
            public bool IsSuccess { get; set; }
            public T Response { get; set; }
        }

        public class DraftList
        {
            /// <summary>
            /// Starts empty so a failed call still hands back a non-null list.
            /// </summary>
            public List<MaterialVideoExtendsInfo> List { get; set; } = new List<MaterialVideoExtendsInfo>();
        }

        /// <summary>
        /// 用浏览器 Cookie 向平台查询登录状态，回复按 T 读取
        /// </summary>
        public static async System.Threading.Tasks.Task<T> GetCookieAsync<T>(string cookies)
        {
            // The synchronous Post runs on the thread pool so the caller can await it. Null
            // cookies are sent as an empty string.
            var reply = await System.Threading.Tasks.Task.Run(() => PlatformHttp.Post(PlatformHttp.DouYinUrl + "/cookie/check", new NameValueCollection { ["cookies"] = cookies ?? "" }));
            return reply == null ? default(T) : reply.ToObject<T>();
        }

        /// <summary>
        /// 账号草稿箱（未发布的视频）
        /// </summary>
        public ApiResponse<DraftList> GetVideoDraft(string sign, out string account, out string err, string openId, string accessToken)
        {
            // Response is filled in up front, so failure returns an empty draft list rather than
            // null.
            var result = new ApiResponse<DraftList> { Response = new DraftList() };
            var reply = PlatformHttp.Post(PlatformHttp.DouYinUrl + "/draft/list", new NameValueCollection { ["sign"] = sign ?? "", ["open_id"] = openId ?? "", ["access_token"] = accessToken ?? "" });
            // account simply echoes openId and is set before the reply is checked.
            account = openId;
            if (reply == null || (int)reply["status_code"] != 0)
            {
                err = reply == null ? "网络异常" : (string)reply["status_msg"];
                return result;
            }
            err = "";
            // The list array is read only after status_code 0, and each entry becomes a
            // MaterialVideoExtendsInfo.
            result.Response.List = reply["list"].ToObject<List<MaterialVideoExtendsInfo>>();
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 发布一条草稿
        /// </summary>
        public ApiResponse<string> PostVideo(string sign, out string err, PostVideoData.SyvarioVideoCoverDataPush args)
        {
            // The copy constructor duplicates args.Form, so adding sign does not change the
            // caller's form.
            var form = new NameValueCollection(args.Form) { ["sign"] = sign ?? "" };
            var reply = PlatformHttp.Post(PlatformHttp.DouYinUrl + "/draft/post", form);
            var ok = reply != null && (int)reply["status_code"] == 0;
            err = ok ? "" : reply == null ? "网络异常" : (string)reply["status_msg"];
            // The aweme_id is read only on success. On failure Response is null.
            return new ApiResponse<string> { IsSuccess = ok, Response = ok ? (string)reply["aweme_id"] : null };
        }
    }
}
