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
    }
}
