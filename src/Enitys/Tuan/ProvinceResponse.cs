/*
 * Maps a province JSON entry's AreaName and AreaId keys onto province-named properties.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys.Tuan
{
    public class ProvinceResponse
    {

        [JsonProperty("AreaName")]
        public string ProvinceName { get; set; }
        [JsonProperty("AreaId")]
        public string ProvinceId { get; set; }
    }
}
