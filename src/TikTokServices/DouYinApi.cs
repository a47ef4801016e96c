/*
 * 抖音平台接口（config.ini [Platform] DouYinUrl）：作品删除、私密，账号资料；当前操作的账号；
 * 账号素材路径检查与状态同步；作品在本地记下的状态（data\awemes.json，作品ID → 状态）。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.TikTokServices
{
    public static class DouYinApi
    {
        /// <summary>
        /// 平台地址
        /// </summary>
        public static string BaseUrl => new IniFileHelper("config.ini").IniReadValue("Platform", "DouYinUrl").TrimEnd('/');

        /// <summary>
        /// 以表单 POST 到平台，account 作为登录 Cookie（isLogin）带上，返回应答文本
        /// </summary>
        public static string Post(string path, NameValueCollection form, string account = null)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                if (!string.IsNullOrEmpty(account)) client.Headers[HttpRequestHeader.Cookie] = "isLogin=" + HttpUtility.UrlEncode(account);
                return Encoding.UTF8.GetString(client.UploadValues(BaseUrl + path, form));
            }
        }

        /// <summary>
        /// 删除作品，deleted_Status 为平台返回的删除状态（5、6 为已删除）
        /// </summary>
        public static string RemovingAweme(string awemeId, out long deleted_Status)
        {
            var res = Post("/aweme/delete", new NameValueCollection { ["aweme_id"] = awemeId }, AccountManager.CurrentLoginAccount);
            deleted_Status = JObject.Parse(res).Value<long?>("deleted_status") ?? 0;
            return res;
        }

        /// <summary>
        /// 修改作品可见性，data 为表单正文
        /// </summary>
        public static string ChangeAwemePrivacy(string account, string data)
        {
            var form = HttpUtility.ParseQueryString(data);
            return Post("/aweme/private", form, account);
        }

        /// <summary>
        /// 账号资料（昵称、作品数、粉丝数、获赞数）
        /// </summary>
        public static JObject GetUserInfo(string uid) => JObject.Parse(Post("/user/info", new NameValueCollection { ["uid"] = uid ?? "" }, uid));
    }

    public static class AccountManager
    {
        /// <summary>
        /// 当前操作的账号（抖音号ID）
        /// </summary>
        public static string CurrentLoginAccount { get; set; }
    }

    public class AccountMatrixTaskService
    {
        public static AccountMatrixTaskService Service { get; } = new AccountMatrixTaskService();

        /// <summary>
        /// 当前登录的手机号
        /// </summary>
        public static string LoginPhoneNumber { get; set; }

        /// <summary>
        /// 素材路径检查：为空或所在文件夹不存在时返回提示，可用时返回空
        /// </summary>
        public string CheckAccountPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return "请先在账号配置里设置路径";
            var dir = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return "路径不存在：" + path;
            return "";
        }

        /// <summary>
        /// 用平台资料更新本地账号，返回提示（成功为空）
        /// </summary>
        public string SyncAccountState(int id)
        {
            var account = DouYinModel.SelectAllAccountList().FirstOrDefault(a => a.Id == id);
            if (account == null) return "账号不存在";
            var info = DouYinApi.GetUserInfo(account.DouYinUID);
            if (info.Value<int>("status_code") != 0) return info.Value<string>("status_msg");
            DouYinModel.UpdateAccounts(new[] { id }, a =>
            {
                a.DouYin_Nickname = info.Value<string>("nickname");
                a.DouYin_Aweme_Count = info.Value<int>("aweme_count");
                a.DouYin_Follower_Count = info.Value<int>("follower_count");
                a.DouYin_Total_Favorited = info.Value<int>("total_favorited");
                a.UpdateTime = DateTime.Now;
            });
            return "";
        }

        /// <summary>
        /// 提交账号状态（同步平台资料）
        /// </summary>
        public string SubmitAccountState(string phone, int id) => SyncAccountState(id);
    }

    public static class DbAccessService
    {
        private static readonly object locker = new object();

        public static string DataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "awemes.json");

        /// <summary>
        /// 作品状态（0 正常，1 已删除），没有记录为 null
        /// </summary>
        public static int? GetAwemeState(string awemeId) => Read().TryGetValue(awemeId ?? "", out var s) ? s : (int?)null;

        public static void SetAwemeState(string awemeId, int state, string LoginPhoneNumber = null)
        {
            lock (locker)
            {
                var all = Read();
                all[awemeId] = state;
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                File.WriteAllText(DataFile, JsonConvert.SerializeObject(all, Formatting.Indented));
            }
        }

        private static Dictionary<string, int> Read()
        {
            lock (locker)
                return File.Exists(DataFile) ? JsonConvert.DeserializeObject<Dictionary<string, int>>(File.ReadAllText(DataFile)) : new Dictionary<string, int>();
        }
    }
}
