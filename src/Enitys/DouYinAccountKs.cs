/*
 * 快手/视频号账号页（ksPage_Account、wxPage_Account）与账号配置读写的账号字段：多为已有字段的别名，
 * 标题文件为本地数据文件里新增的字段。另有账号分类（本地 data\categories.json）与分类下拉项。
 */
using Newtonsoft.Json;
using System;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccount
    {
        /// <summary>
        /// 标题文件
        /// </summary>
        public string TitleFile { get; set; }

        /// <summary>
        /// mainUserId reads and writes DouYinUID, and accountName reads and writes AccountNickName.
        /// Neither is saved on its own.
        /// </summary>
        [JsonIgnore]
        public string mainUserId { get => DouYinUID; set => DouYinUID = value; }
        [JsonIgnore]
        public string accountName { get => AccountNickName; set => AccountNickName = value; }
        /// <summary>
        /// 账号状态，"0" 为正常，弃用的账号为 "1"
        /// </summary>
        [JsonIgnore]
        public string St => IsGiveUp ? "1" : "0";
        /// <summary>
        /// Read-only view of DouYin_Aweme_Count.
        /// </summary>
        [JsonIgnore]
        public int VideoCount => DouYin_Aweme_Count;
        /// <summary>
        /// Read-only view of DouYin_Follower_Count.
        /// </summary>
        [JsonIgnore]
        public int Fans => DouYin_Follower_Count;
        /// <summary>
        /// UpdateTime formatted with a 24-hour clock, so 2:05 pm shows as 14:05:00. A missing time
        /// gives "".
        /// </summary>
        [JsonIgnore]
        public string LastLoginTime => UpdateTime?.ToString("yyyy-MM-dd HH:mm:ss") ?? "";
        /// <summary>
        /// Read-only view of cate_id.
        /// </summary>
        [JsonIgnore]
        public int cateId => cate_id;
    }

    /// <summary>
    /// 账号分类
    /// </summary>
    public class AccountDouYinCategory
    {
        public int ID { get; set; }
        public string CName { get; set; }
        public int Sort { get; set; }
    }

    /// <summary>
    /// 分类下拉框的一项
    /// </summary>
    public class AccountCate
    {
        public int cateId { get; set; }
        public string cateName { get; set; }
        /// <summary>
        /// Returns cateName so a combo box displays the name and not the type name.
        /// </summary>
        public override string ToString() => cateName;
    }
}
