/*
 * 批量投稿：对每个账号把它视频文件夹里的视频发布到抖音（经 DouYinVideoHelper），结果写日志。
 */
using System.Collections.Generic;
using System.Linq;
using DouYinHelper;
using TikTokHelper.Enitys;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// Uploads run one account after another on the calling thread. Each outcome is written to the
    /// "publish" log, and a failed upload does not stop the remaining accounts.
    /// </summary>
    public class AutoPublish
    {
        /// <summary>
        /// Holds only non-null accounts, because the constructor filters nulls from the list it is
        /// given.
        /// </summary>
        public List<DouYinAccount> accountList;

        /// <summary>
        /// 视频统计天数
        /// </summary>
        private readonly int countVideoDay;

        public AutoPublish(List<DouYinAccount> accountList, int countVideoDay)
        {
            this.accountList = accountList.Where(a => a != null).ToList();
            this.countVideoDay = countVideoDay;
        }

        public void DoWork()
        {
            foreach (var account in this.accountList)
            {
                // Passes the account's uid, video folder, idea folder and nickname, with the
                // remaining arguments fixed at 0 and empty strings. msg carries the helper's text
                // into the log on success and on failure.
                var ok = DouYinVideoHelper.DouYinUpload(account.douyinUid, account.videoDir, account.Video_IdeaDir, account.AccountNickName, 0, "", "", "", "", "", "", out string msg);
                AppLogHelper.Append("publish", $"抖音账号_{account.douyinUid}_投稿{(ok ? "成功" : "失败")}：{msg}");
            }
        }
    }
}
