/*
 * Pairs a region's display name with its id, both kept as strings.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public class AreaInfo
    {
        public string AreaName { get; set; }
        public string AreaId { get; set; }
    }
}
