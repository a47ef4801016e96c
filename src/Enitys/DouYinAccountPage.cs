/*
 * 账号页与数据统计页读取的账号字段。大多是已有字段的别名（不写入数据文件），
 * 其余是本地数据文件里新增的字段：分类、关注数、弃用、任务数与检测结果。
 */
using Newtonsoft.Json;
using System;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccount
    {
        /// <summary>
        /// 账号分类编号（1-14）
        /// </summary>
        public int cate_id { get; set; }

        /// <summary>
        /// 关注数
        /// </summary>
        public int FollowingCount { get; set; }

        /// <summary>
        /// 是否弃用
        /// </summary>
        public bool IsGiveUp { get; set; }

        /// <summary>
        /// 推送的任务数
        /// </summary>
        public int TaskCount { get; set; }

        /// <summary>
        /// 已执行的任务数
        /// </summary>
        public int TaskExecCount { get; set; }

        /// <summary>
        /// 最近一次检测结果
        /// </summary>
        public AccountCheckResult CheckUpdateResult { get; set; }

        /// <summary>
        /// 距上次登录的天数，一周内为0（页面加载时算出）
        /// </summary>
        [JsonIgnore]
        public int account_login_frequency { get; set; }

        /// <summary>
        /// Nullable view of Id. It is never null, because Id is read as is.
        /// </summary>
        [JsonIgnore]
        public int? id => Id;
        /// <summary>
        /// 账户类型，即 AccountCategory（0=本地账号）
        /// </summary>
        [JsonIgnore]
        public int user_type => AccountCategory;
        /// <summary>
        /// Mirrors UpdateTime and is null when no update time is stored.
        /// </summary>
        [JsonIgnore]
        public DateTime? Updated_at => UpdateTime;
        /// <summary>
        /// Each read makes a new wrapper around this account, so writes through it change the
        /// account itself.
        /// </summary>
        [JsonIgnore]
        public DouYinUserInfo UserInfo => new DouYinUserInfo(this);
        /// <summary>
        /// AccountName is the nickname and AccountId is DouYinUniqueId. Both are read-only.
        /// </summary>
        [JsonIgnore]
        public string AccountName => AccountNickName;
        [JsonIgnore]
        public string AccountId => DouYinUniqueId;
        [JsonIgnore]
        public int FansCount => DouYin_Follower_Count;
        /// <summary>
        /// DiggCount reads DouYin_Total_Favorited, the account's total likes.
        /// </summary>
        [JsonIgnore]
        public int DiggCount => DouYin_Total_Favorited;
        [JsonIgnore]
        public int AwemeCount => DouYin_Aweme_Count;
    }

    /// <summary>
    /// 账号的头像与粉丝数，读写的是账号本身的字段
    /// </summary>
    public class DouYinUserInfo
    {
        /// <summary>
        /// The wrapper holds no data of its own. Every read and write goes to this account.
        /// </summary>
        private readonly DouYinAccount account;

        public DouYinUserInfo(DouYinAccount account)
        {
            this.account = account;
        }

        public string AvatarUrl
        {
            // A null Avatar reads as "". Setting null stores null.
            get => account.Avatar ?? "";
            set => account.Avatar = value;
        }

        /// <summary>
        /// Read-only, with no setter.
        /// </summary>
        public int FollowersCount => account.DouYin_Follower_Count;
    }

    /// <summary>
    /// 账号检测结果
    /// </summary>
    public class AccountCheckResult
    {
        /// <summary>
        /// 检测到的账号昵称，空表示检测失败
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Display text only. JsonIgnore keeps it out of the saved result, so only UserName is
        /// stored.
        /// </summary>
        [JsonIgnore]
        public string DisplayString { get; set; }
    }
}
