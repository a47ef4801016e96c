/*
 * 抖音网页接口（带账号 Cookie）：作品列表、设置作品可见性、删除作品。
 * 地址取自 config.ini [Platform] DouYinUrl。
 */
using System;
using System.Net;
using System.Text;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.MyForms.DOUYIN.DouyinApi
{
    /// <summary>
    /// 接口结果：stateCode 为 1 表示请求成功，result 为返回的 JSON
    /// </summary>
    public class DouYinResult
    {
        /// <summary>
        /// 1 means the HTTP request succeeded and result holds the body. 0 means it failed and
        /// message explains why.
        /// </summary>
        public int stateCode { get; set; }
        public string result { get; set; }
        public string message { get; set; }
    }

    public static class DouyinApi
    {
        /// <summary>
        /// config.ini is read on every access, so an edited URL applies to the next call. A
        /// trailing slash is trimmed so "host/" plus "/aweme/post" gives "host/aweme/post".
        /// </summary>
        private static string BaseUrl => new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinUrl").TrimEnd('/');

        /// <summary>
        /// 作品列表，从 cursor（空为 0）起一页
        /// </summary>
        public static DouYinResult DouYinPostList(string cookie, string cursor, string status)
        {
            // Sent as a GET because no form is passed. A null or empty cursor becomes "0", a null
            // status becomes empty, and both are URL-escaped.
            return Request(cookie, $"/aweme/post?max_cursor={Uri.EscapeDataString(string.IsNullOrEmpty(cursor) ? "0" : cursor)}&status={Uri.EscapeDataString(status ?? "")}", null);
        }

        /// <summary>
        /// 设置可见性：1 公开，3 仅自己可见
        /// </summary>
        public static DouYinResult DouYinUpdateAwemeVisibility(string cookie, string awemeId, int visibility)
        {
            // Sent as a form POST. A null awemeId is sent as an empty value.
            return Request(cookie, "/aweme/visibility", $"aweme_id={Uri.EscapeDataString(awemeId ?? "")}&visibility={visibility}");
        }

        public static DouYinResult DouYinDeleteAweme(string cookie, string awemeId, string uid)
        {
            return Request(cookie, "/aweme/delete", $"aweme_id={Uri.EscapeDataString(awemeId ?? "")}&uid={Uri.EscapeDataString(uid ?? "")}");
        }

        /// <summary>
        /// With no cookie, returns failure without any network call. A null form selects a GET, and
        /// any other form is POSTed as url-encoded data.
        /// </summary>
        private static DouYinResult Request(string cookie, string path, string form)
        {
            if (string.IsNullOrEmpty(cookie))
            {
                return new DouYinResult { stateCode = 0, message = "账号未登录" };
            }
            // Only WebException is turned into a result; any other exception reaches the caller.
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.Cookie] = cookie;
                    string body;
                    if (form == null)
                    {
                        body = client.DownloadString(BaseUrl + path);
                    }
                    else
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                        // WebClient raises WebException for non-success HTTP statuses, so those
                        // end in the catch with stateCode 0.
                        body = client.UploadString(BaseUrl + path, form);
                    }
                    // The body is returned unparsed, so errors reported inside the JSON still come
                    // back with stateCode 1 and must be checked by the caller.
                    return new DouYinResult { stateCode = 1, result = body };
                }
            }
            catch (WebException ex)
            {
                return new DouYinResult { stateCode = 0, message = ex.Message };
            }
        }
    }
}
