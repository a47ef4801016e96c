/*
 * Maps area records from JSON onto city objects, renaming AreaName, ParentId and AreaId, and
 * groups them with province records in TuanCityData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>
        /// 省份列表，每个省份带其城市（城市的 ParentId 为省份的 AreaId）
        /// </summary>
        [JsonIgnore]
        public List<AreaNode> cityList => (Province ?? new List<ProvinceResponse>()).Select(p => new AreaNode
        {
            name = p.ProvinceName,
            sub = (Citys ?? new List<CityResponse>()).Where(c => c.Province == p.ProvinceId).Select(c => new AreaNode { name = c.City }).ToList()
        }).ToList();
    }

    /// <summary>
    /// 地区节点：名称与下级地区
    /// </summary>
    public class AreaNode
    {
        public string name { get; set; }
        public List<AreaNode> sub { get; set; }
    }

}
