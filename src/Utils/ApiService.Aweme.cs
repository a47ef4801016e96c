/*
 * 后台的作品接口：账号作品集、账号作品列表、提交再发布的作品。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Utils
{
    public static partial class ApiService
    {
        /// <summary>
        /// 账号作品集（status 1 为未删除的作品）
        /// </summary>
        public static JObject GetMyDouYinAwemeSet(string uid, string status, string cursor) => Post("/api/aweme_set", new { uid, status, cursor });

        /// <summary>
        /// 账号在平台上的全部作品
        /// </summary>
        public static JObject GetDouyinUserAweme(string uid, string cursor) => Post("/api/aweme_user", new { uid, cursor });

        /// <summary>
        /// 提交要再发布的作品
        /// </summary>
        public static JObject ExecAwemeSet(string uid, JArray list) => Post("/api/aweme_exec", new { uid, list = list.ToString(Formatting.None) });
    }
}
