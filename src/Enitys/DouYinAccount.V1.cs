/*
 * V1 账号页读写的账号字段：分类（work_domain，tagName 为同一值）、Cookie、定时配置、待清理与删除标记；
 * douyinUid 与 videoDir 是已有字段的别名。
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccount
    {
        /// <summary>
        /// 账号分类名
        /// </summary>
        public string work_domain { get; set; }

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

        [JsonIgnore]
        public string douyinUid
        {
            get { return DouYinUID; }
            set { DouYinUID = value; }
        }

        [JsonIgnore]
        public string videoDir
        {
            get { return Video_DefaultDir; }
            set { Video_DefaultDir = value; }
        }
    }
}
