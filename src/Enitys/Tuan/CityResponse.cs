/*
 * Maps area records from JSON onto city objects, renaming AreaName, ParentId and AreaId, and
 * groups them with province records in TuanCityData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TikTokHelper.Enitys.Tuan
{
    public class CityResponse
    {
        [JsonProperty("AreaName")]
        public string City { get; set; }

        /// <summary>
        /// Holds the parent area's id, not a province name.
        /// </summary>
        [JsonProperty("ParentId")]
        public string Province { get; set; }

        /// <summary>
        /// 最新版的cityCode
        /// </summary>
        [JsonProperty("AreaId")]
        public string CityCodeV2 { get; set; }
    }

    public class TuanCityData
    {
        public List<ProvinceResponse> Province { get; set; }
        public List<CityResponse> Citys { get; set; }
    }

}
