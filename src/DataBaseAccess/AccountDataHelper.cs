/*
 * 账号卡片用的本地账号数据（文本形式）。
 */
using System.Linq;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.DataBaseAccess
{
    public static class AccountDataHelper
    {
        /// <summary>
        /// The counts are kept as text, formatted from the account's integer fields.
        /// </summary>
        public class AccountCache
        {
            public string DouYinAccount { get; set; }
            public string VideoFolder { get; set; }
            public string TitleFile { get; set; }
            public string VideoCount { get; set; }
            public string FansCount { get; set; }
            public string SupportCount { get; set; }
            public string DouYinUID { get; set; }
        }

        /// <summary>
        /// 按编号读取账号，没有时为 null
        /// </summary>
        public static AccountCache GetAccountCache(int id)
        {
            // Loads the whole local account list on each call and takes the first account with a
            // matching Id.
            var a = DouYinModel.SelectAllAccountList().FirstOrDefault(x => x.Id == id);
            if (a == null) return null;
            // DouYinAccount comes from DouYinUniqueId, VideoFolder from Video_DefaultDir, and
            // SupportCount from DouYin_Total_Favorited.
            return new AccountCache
            {
                DouYinAccount = a.DouYinUniqueId,
                VideoFolder = a.Video_DefaultDir,
                TitleFile = a.TitleFile,
                VideoCount = a.DouYin_Aweme_Count.ToString(),
                FansCount = a.DouYin_Follower_Count.ToString(),
                SupportCount = a.DouYin_Total_Favorited.ToString(),
                DouYinUID = a.DouYinUID,
            };
        }
    }
}
