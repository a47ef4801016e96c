/*
 * 抖音作品列表接口原样返回的字段（V1 作品管理页读取）：作品号、文案、置顶、统计、封面与播放地址、状态。
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAweme
    {
        /// <summary>
        /// 作品文案
        /// </summary>
        [JsonIgnore]
        public string content { get => Desc; set => Desc = value; }

        /// <summary>
        /// Explicit JSON names fix the keys read from the work list, whatever the property names
        /// are.
        /// </summary>
        [JsonProperty("is_top")]
        public int is_top { get; set; }

        /// <summary>
        /// Read-only view that returns the same object as statistics.
        /// </summary>
        [JsonIgnore]
        public AwemeStatistics Statistics => statistics;

        /// <summary>
        /// Owns the "video" key. The lowercase video in the other part of the class is its ignored
        /// alias.
        /// </summary>
        [JsonProperty("video")]
        public AwemeVideo Video { get; set; }

        [JsonProperty("status")]
        public AwemeStatus status { get; set; }

        public class AwemeStatistics
        {
            public int play_count { get; set; }
            public int comment_count { get; set; }
            public int digg_count { get; set; }

            /// <summary>
            /// Read-only view of play_count.
            /// </summary>
            [JsonIgnore]
            public int PlayCount => play_count;
        }

        public class AwemeVideo
        {
            [JsonProperty("cover")]
            public AwemeUrls Cover { get; set; }

            [JsonProperty("play_addr")]
            public AwemeUrls PlayAddr { get; set; }

            /// <summary>
            /// Starts as an empty list so new videos have no null bit rate list.
            /// </summary>
            public List<AwemeBitRate> bit_rate { get; set; } = new List<AwemeBitRate>();
        }

        public class AwemeUrls
        {
            /// <summary>
            /// Left null when the JSON has no url_list.
            /// </summary>
            [JsonProperty("url_list")]
            public List<string> UrlList { get; set; }
        }

        public class AwemeStatus
        {
            /// <summary>
            /// The whole status stays null when the JSON has no "status" object.
            /// </summary>
            public bool is_delete { get; set; }
            public bool is_private { get; set; }
        }
    }
}
