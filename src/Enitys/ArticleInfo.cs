/*
 * Maps one article JSON record onto properties through explicit key names, and CreateDateTime
 * stays text rather than a parsed date.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public class ArticleInfo
    {
        /// <summary>
        /// Total is the only numeric field here, and every other value is a string.
        /// </summary>
        [JsonProperty("Total ")]
        public int Total { get; set; }

        [JsonProperty("ArticleId ")]
        public string ArticleId { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("Content")]
        public string Content { get; set; }

        [JsonProperty("CreateDateTime")]
        public string CreateDateTime { get; set; }

        [JsonProperty("Pic")]
        public string Pic { get; set; }

        [JsonProperty("Summary")]
        public string Summary { get; set; }

        /// <summary>
        /// 同 Title
        /// </summary>
        [JsonIgnore]
        public string ArticleTitle { get => Title; set => Title = value; }

        /// <summary>
        /// 同 Summary
        /// </summary>
        [JsonIgnore]
        public string ArticleSummary { get => Summary; set => Summary = value; }

        /// <summary>
        /// 同 Pic
        /// </summary>
        [JsonIgnore]
        public string ArticlePic { get => Pic; set => Pic = value; }

        /// <summary>
        /// 同 ArticleId（数字）
        /// </summary>
        [JsonIgnore]
        public int ID { get => int.TryParse(ArticleId, out var id) ? id : 0; set => ArticleId = value.ToString(); }

        /// <summary>
        /// 来源标签（如“通知 ”）
        /// </summary>
        [JsonIgnore]
        public string FromUrlParse { get; set; }
    }
}
