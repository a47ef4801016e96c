/*
 * Maps a goods entry from JSON by its camel-case keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Enitys
{
    public class KuaiShouGoods
    {
        [JsonProperty("title")]
        public string title { get; set; }
        /// <summary>
        /// Kept as a raw JObject, left unparsed.
        /// </summary>
        [JsonProperty("associateTaskId")]
        public JObject associateTaskId { get; set; }
    }
}
