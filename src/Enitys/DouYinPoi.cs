/*
 * Mirrors one location entry from the video platform's JSON, with each JsonProperty name spelled
 * exactly like its property so every key keeps that spelling.
 */
using Newtonsoft.Json;


namespace TikTokHelper.Enitys
{
    public class DouYinPoi
    {
        [JsonProperty("address")]
        public string address { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("cityCode")]
        public string cityCode { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("country_code")]
        public string country_code { get; set; }

        /// <summary>
        /// Held as a string, so no unit or numeric form is enforced here.
        /// </summary>
        [JsonProperty("distance")]
        public string distance { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        /// <summary>
        /// Latitude and longitude are kept as text like every other field, so they must be parsed
        /// before any numeric use.
        /// </summary>
        [JsonProperty("latitude")]
        public string latitude { get; set; }

        [JsonProperty("longitude")]
        public string longitude { get; set; }

        [JsonProperty("poi_id")]
        public string poi_id { get; set; }

        [JsonProperty("poi_name")]
        public string poi_name { get; set; }

        [JsonProperty("province")]
        public string province { get; set; }
    }
}
