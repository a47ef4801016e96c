/*
 * V1 账号页读写的账号字段：分类（work_domain，tagName 为同一值）、Cookie、定时配置、待清理与删除标记；
 * douyinUid、videoDir 及发布页用的 ID、NickName、LongUid、Following、Follower、Total、CreateDate 是已有字段的别名，
 * 发布页的其余字段（序号、日志文件、周数、性别、城市、发布数）只在界面中使用。
 */
using System;
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccount
    {
        /// <summary>
        /// 账号分类名
        /// </summary>
        public string work_domain { get; set; }

        /// <summary>
        /// Reads and writes work_domain. JsonIgnore keeps the same value from being written to the
        /// data file twice.
        /// </summary>
        [JsonIgnore]
        public string tagName
        {
            get { return work_domain; }
            set { work_domain = value; }
        }

        /// <summary>
        /// 账号登录 Cookie（k=v; 形式）
        /// </summary>
        public string cookie { get; set; }

        /// <summary>
        /// 定时发布配置
        /// </summary>
        public string rs_ScheduleCfg { get; set; }

        /// <summary>
        /// 1 为待清理的账号
        /// </summary>
        public int needRemove { get; set; }

        /// <summary>
        /// 1 为已删除
        /// </summary>
        public int is_del { get; set; }

        /// <summary>
        /// Another name for DouYinUID. Setting either one changes the same stored value, and only
        /// DouYinUID is saved.
        /// </summary>
        [JsonIgnore]
        public string douyinUid
        {
            get { return DouYinUID; }
            set { DouYinUID = value; }
        }

        /// <summary>
        /// Another name for Video_DefaultDir.
        /// </summary>
        [JsonIgnore]
        public string videoDir
        {
            get { return Video_DefaultDir; }
            set { Video_DefaultDir = value; }
        }
    
        /// <summary>
        /// Another name for Id, for pages that bind to ID.
        /// </summary>
        [JsonIgnore]
        public int ID
        {
            get { return Id; }
            set { Id = value; }
        }

        /// <summary>
        /// Another name for AccountNickName.
        /// </summary>
        [JsonIgnore]
        public string NickName
        {
            get { return AccountNickName; }
            set { AccountNickName = value; }
        }

        /// <summary>
        /// 抖音号；发布页由界面行建的账号只有编号，按编号从本地账号取
        /// </summary>
        [JsonIgnore]
        public string LongUid => DouYinUID ?? TikTokHelper.V2.DataMehtodHelper.DouYinModel.SelectAllAccountList().Find(a => a.Id == Id)?.DouYinUID;

        /// <summary>
        /// Reads and writes FollowingCount.
        /// </summary>
        [JsonIgnore]
        public int Following
        {
            get { return FollowingCount; }
            set { FollowingCount = value; }
        }

        /// <summary>
        /// Reads and writes DouYin_Follower_Count.
        /// </summary>
        [JsonIgnore]
        public int Follower
        {
            get { return DouYin_Follower_Count; }
            set { DouYin_Follower_Count = value; }
        }

        /// <summary>
        /// 作品总数
        /// </summary>
        [JsonIgnore]
        public int Total
        {
            // Reads and writes DouYin_Aweme_Count.
            get { return DouYin_Aweme_Count; }
            set { DouYin_Aweme_Count = value; }
        }

        [JsonIgnore]
        public DateTime CreateDate
        {
            // A missing CreateTime reads as DateTime.MinValue. The setter always stores a value,
            // so after a set CreateTime is no longer null.
            get { return CreateTime ?? DateTime.MinValue; }
            set { CreateTime = value; }
        }

        /// <summary>
        /// This and the JsonIgnore fields below are filled by the publish page and are lost when
        /// the account is saved and reloaded.
        /// </summary>
        [JsonIgnore]
        public int Index { get; set; }

        /// <summary>
        /// 发布日志文件名
        /// </summary>
        [JsonIgnore]
        public string UserLogPath { get; set; }

        [JsonIgnore]
        public int Week { get; set; }

        [JsonIgnore]
        public string SexName { get; set; }

        [JsonIgnore]
        public int SexType { get; set; }

        [JsonIgnore]
        public string City { get; set; }

        [JsonIgnore]
        public int PublishCount { get; set; }
    }

    public partial class DouYinAccountExtend
    {
        /// <summary>
        /// 发布页选中的账号
        /// </summary>
        public DouYinAccount AccountInfo { get; set; }
    }
}
