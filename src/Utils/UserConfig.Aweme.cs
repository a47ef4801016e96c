/*
 * 本机记下的再发布记录（data\aweme_publish.json，抖音号ID → 作品）与下载目录。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.PublishManagement;

namespace TikTokHelper.Utils
{
    public partial class UserConfig
    {
        /// <summary>
        /// Keeps per-account republish lists in one JSON file keyed by account ID, and a null uid
        /// is looked up as the empty key. One static lock serializes each read and each
        /// read-replace-write so that concurrent saves do not drop entries.
        /// </summary>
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
                // Read takes the same lock again; Monitor locks are re-entrant on one thread, so
                // this does not deadlock.
                var all = Read();
                all[uid] = list;
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                // Rewrites the whole file as indented JSON, replacing its previous contents.
                File.WriteAllText(DataFile, JsonConvert.SerializeObject(all, Formatting.Indented));
            }
        }

        private static Dictionary<string, List<DouYinAweme>> Read()
        {
            // A missing file reads as an empty map, and every lookup re-reads and parses the whole
            // file.
            lock (locker)
                return File.Exists(DataFile) ? JsonConvert.DeserializeObject<Dictionary<string, List<DouYinAweme>>>(File.ReadAllText(DataFile)) : new Dictionary<string, List<DouYinAweme>>();
        }
    }
}
