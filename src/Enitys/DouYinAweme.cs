/*
 * Holds one published video as deserialized by Newtonsoft.Json; the attributes pin each expected
 * JSON key to its exact mixed casing, matching the property names.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
  public partial class DouYinAweme
  {
    [JsonProperty("Aweme_Id")]
    public string Aweme_Id { get; set; }

    [JsonProperty("Cover")]
    public string Cover { get; set; }

    [JsonProperty("private_Status")]
    public string private_Status { get; set; }

    [JsonProperty("Desc")]
    public string Desc { get; set; }

    [JsonProperty("Play_count")]
    public string Play_count { get; set; }

    [JsonProperty("Comment_count")]
    public string Comment_count { get; set; }

    [JsonProperty("Digg_count")]
    public string Digg_count { get; set; }

    [JsonProperty("Status")]
    public string Status { get; set; }

    [JsonProperty("Share_url")]
    public string Share_url { get; set; }

    /// <summary>
    /// The only non-string field, so a missing key leaves it at 0.
    /// </summary>
    [JsonProperty("create_time")]
    public long create_time { get; set; }
  }
}
