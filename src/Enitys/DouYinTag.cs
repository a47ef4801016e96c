/*
 * Holds one trending topic deserialized by Newtonsoft.Json, each JSON key mapped to a same-named
 * property.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
  public class DouYinTag
  {
    [JsonProperty("cid")]
    public string cid { get; set; }

    [JsonProperty("cha_name")]
    public string cha_name { get; set; }

    [JsonProperty("desc")]
    public string desc { get; set; }

    /// <summary>
    /// Counts are kept as unparsed text.
    /// </summary>
    [JsonProperty("user_count")]
    public string user_count { get; set; }

    [JsonProperty("view_count")]
    public string view_count { get; set; }
  }
}
