/*
 * 发布页的账号表：列出本地未删除的账号，每个账号的发布日志为 <抖音号>.log。
 */
using System;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class VideoPublish
    {
        /// <summary>
        /// Values are added by position, so their order must match the designer's twelve columns; a
        /// missing CreateTime counts as now, giving 0 weeks.
        /// </summary>
        private void LoadAccountGrid()
        {
            this.dgvDouyinAccount.Rows.Clear();
            var index = 0;
            foreach (var account in BLLFactory.Instance.MyAccountListBLL.GetAccountListBy())
            {
                index++;
                var created = account.CreateTime ?? DateTime.Now;
                // Weeks truncate whole days then divide, e.g. 20.9 days → 20 / 7 = 2; with no
                // DouYinUID, account Id 5 gives "5.log".
                this.dgvDouyinAccount.Rows.Add(index, account.Id, account.AccountNickName ?? "", (account.DouYinUID ?? account.Id.ToString()) + ".log",
                    created, (int)(DateTime.Now - created).TotalDays / 7, "", "", account.FollowingCount, account.DouYin_Follower_Count, account.DouYin_Aweme_Count, 0);
            }
            // No account row starts out selected.
            this.dgvDouyinAccount.ClearSelection();
        }
    }
}
