/*
 * 后台的作品接口（config.ini [Server] AppServerUrl）：账号作品集、账号作品列表、提交再发布的作品；
 * 本机记下的再发布记录（data\aweme_publish.json，抖音号ID → 作品）与下载目录。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.PublishManagement;

namespace TikTokHelper.Utils
{
    public static class ApiService
    {
        private static JObject Post(string method, NameValueCollection form)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    return JObject.Parse(Encoding.UTF8.GetString(client.UploadValues(Config.AppServerUrl + "/api/" + method, form)));
            }
            catch (Exception ex)
            {
                return new JObject { ["code"] = 500, ["message"] = "请求失败：" + ex.Message };
            }
        }

        /// <summary>
        /// 账号作品集（status 1 为未删除的作品）
        /// </summary>
        public static JObject GetMyDouYinAwemeSet(string uid, string status, string cursor) =>
            Post("aweme_set", new NameValueCollection { ["uid"] = uid, ["status"] = status, ["cursor"] = cursor });

        /// <summary>
        /// 账号在平台上的全部作品
        /// </summary>
        public static JObject GetDouyinUserAweme(string uid, string cursor) =>
            Post("aweme_user", new NameValueCollection { ["uid"] = uid, ["cursor"] = cursor });

        /// <summary>
        /// 提交要再发布的作品
        /// </summary>
        public static JObject ExecAwemeSet(string uid, JArray list) =>
            Post("aweme_exec", new NameValueCollection { ["uid"] = uid, ["list"] = list.ToString(Formatting.None) });
    }

    public class UserConfig
    {
        public static UserConfig UserInfo { get; } = new UserConfig();

        private static readonly object locker = new object();

        private static string DataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "aweme_publish.json");

        /// <summary>
        /// 下载目录
        /// </summary>
        public string DownloadPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "download");

        /// <summary>
        /// 账号的再发布记录，没有时为 null
        /// </summary>
        public AweemePublishInfo GetAwemeSendItemByUid(string uid) =>
            Read().TryGetValue(uid ?? "", out var list) ? new AweemePublishInfo { FormAwemeList = list } : null;

        /// <summary>
        /// 保存账号要再发布的作品（替换原记录）
        /// </summary>
        public void SetDouyinAwemePublish(string uid, List<DouYinAweme> list)
        {
            lock (locker)
            {
                var all = Read();
                all[uid] = list;
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                File.WriteAllText(DataFile, JsonConvert.SerializeObject(all, Formatting.Indented));
            }
        }

        private static Dictionary<string, List<DouYinAweme>> Read()
        {
            lock (locker)
                return File.Exists(DataFile) ? JsonConvert.DeserializeObject<Dictionary<string, List<DouYinAweme>>>(File.ReadAllText(DataFile)) : new Dictionary<string, List<DouYinAweme>>();
        }
    }
}
