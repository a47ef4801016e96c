/*
 * 作品列表接口与再发布记录用到的作品字段：小写名称是已有字段的别名（读入，不写出），
 * 其余为统计、视频地址、发布时间与本地的发布状态、选中、序号。
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using TikTokHelper.V2.Parts.PublishManagement;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAweme
    {
        /// <summary>
        /// Reads the lowercase JSON key into Aweme_Id, so both spellings share one value.
        /// </summary>
        public string aweme_id { get => Aweme_Id; set => Aweme_Id = value; }
        public string desc { get => Desc; set => Desc = value; }
        // 别名只读入，不重复写出
        public bool ShouldSerializeaweme_id() => false;
        /// <summary>
        /// Json.NET calls ShouldSerialize plus the property name. Returning false means desc is
        /// read on input but never written out.
        /// </summary>
        public bool ShouldSerializedesc() => false;

        /// <summary>
        /// Starts as an empty object so new instances have statistics. A JSON null can still set it
        /// to null.
        /// </summary>
        public AwemeStatistics statistics { get; set; } = new AwemeStatistics();
        /// <summary>
        /// JsonIgnore here because the Video property owns the "video" key. This is only another
        /// name for it.
        /// </summary>
        [JsonIgnore]
        public AwemeVideo video { get => Video; set => Video = value; }
        /// <summary>
        /// 发布时间（Unix 秒）
        /// </summary>
        public long publish_time { get; set; }

        public string douyinUid { get; set; }
        public PublishStatusEnum publishStatus { get; set; }
        public int publishPercentage { get; set; }
        /// <summary>
        /// Unlike the aliases above, these local state fields are serialized, so they are saved
        /// with the work.
        /// </summary>
        public bool Selected { get; set; }
        public string publish_id { get; set; }
        public string net_id { get; set; }
        public int num { get; set; }

        /// <summary>
        /// 卡片上的数据（就是作品本身）
        /// </summary>
        [JsonIgnore]
        public DouYinAweme dataItem { get => this; set { } }
    }

    public class AwemeBitRate
    {
        public AwemePlayAddr play_addr { get; set; }
    }

    public class AwemePlayAddr
    {
        /// <summary>
        /// Starts empty, so a new play address has no null list.
        /// </summary>
        public List<string> url_list { get; set; } = new List<string>();
    }
}
