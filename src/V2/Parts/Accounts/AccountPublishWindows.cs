/*
 * 快手账号页打开的发布窗口：“批量发布”把勾选的账号（每个账号一个 MultipleAccounts_Item 小块）交给
 * 快手多账号发布窗口，卡片的“上传”打开快手作品上传（KuaiShouVideoManage）。
 * 打开前把账号的登录 Cookie 交给浏览器，小块带上账号视频目录里的第一个视频。
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.Helper;
using TikTokHelper.V2.Forms.Accounts;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.V2.Parts.Accounts
{
    public static class AccountPublishWindows
    {
        /// <summary>
        /// Site the login cookies are set for before any Kuaishou window opens.
        /// </summary>
        private const string KuaiShouUrl = "https://cp.kuaishou.com";

        /// <summary>
        /// 账号视频目录里的第一个视频，没有时为空字符串
        /// </summary>
        private static string FirstVideo(DouYinAccount account)
        {
            // An empty folder gives "", so the tile or upload window starts without a file.
            return Tasks.Db.FolderVideos(account.VideosFolderPath).FirstOrDefault()?.file_path ?? "";
        }

        /// <summary>
        /// 勾选的账号（只有抖音号与名称）按抖音号取本地账号
        /// </summary>
        private static List<DouYinAccount> Stored(IEnumerable<DouYinAccount> ticked)
        {
            // Reads the stored list once, so every lookup in this call searches the same snapshot.
            var all = JsonDb.AccountsDb;
            // Matched on mainUserId; ticked entries with no stored account are dropped silently,
            // and order and duplicates follow the ticked list.
            return ticked.Select(t => all.FirstOrDefault(a => a.mainUserId == t.mainUserId)).Where(a => a != null).ToList();
        }

        /// <summary>
        /// 批量发布：打开快手多账号发布 KsMultipleAccountPublishing；没有勾选的账号时返回 false
        /// </summary>
        public static bool OpenBatchPublish(IEnumerable<DouYinAccount> ticked)
        {
            var accounts = Stored(ticked);
            // Nothing matched, so no window opens and the caller is told with false.
            if (accounts.Count == 0) return false;
            var tiles = accounts.Select(a =>
            {
                // The tile is keyed by the stored account's Id as text.
                var tile = new MultipleAccounts_Item(a.accountName, a.Id.ToString());
                tile.dragFileLine.videoInfo.filePath = FirstVideo(a);
                return tile;
            }).ToArray();
            var extends = accounts.Select(a =>
            {
                // A JSON round trip copies every property with a matching name into the extend
                // type; Acc keeps a link to the stored account itself.
                var extend = JsonConvert.DeserializeObject<DouYinAccountExtend>(JsonConvert.SerializeObject(a));
                extend.Acc = a;
                return extend;
            }).ToList();
            // 一个浏览器发布全部账号，先用第一个账号登录
            accounts[0].cookie.SetBrowserCookies(KuaiShouUrl);
            // accGuid is the same first account whose cookies were just set.
            new KsMultipleAccountPublishing { DouYinAccount = tiles, douYinAccountExtendList = extends, accGuid = accounts[0].mainUserId }.Show();
            return true;
        }

        /// <summary>
        /// 卡片的“上传”：用该账号打开快手作品上传
        /// </summary>
        public static void OpenKuaiShouUpload(string mainUserId)
        {
            // The id is wrapped in a bare account so the lookup in Stored can be reused; an
            // unknown id just returns.
            var account = Stored(new[] { new DouYinAccount { mainUserId = mainUserId } }).FirstOrDefault();
            if (account == null) return;
            account.cookie.SetBrowserCookies(KuaiShouUrl);
            new KuaiShouVideoManage { KuaiShouUid = mainUserId, accGuid = mainUserId, fileFullpath = FirstVideo(account) }.Show();
        }
    }
}
