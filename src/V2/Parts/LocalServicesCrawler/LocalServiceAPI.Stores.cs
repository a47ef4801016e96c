/*
 * 本地生活服务接口：服务商门店。门店列表的查询结果放在 TuanDatas（界面上的门店列表绑定它），
 * 新增、删除门店与门店搜索走后台 localService/shop/*、localService/poi/search。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Parts.LocalServicesCrawler
{
    public static partial class LocalServiceAPI
    {
        /// <summary>
        /// 当前门店列表
        /// </summary>
        public static BindingList<ServicePoi> TuanDatas = new BindingList<ServicePoi>();

        /// <summary>
        /// 各搜索词的分页起点与条数
        /// </summary>
        public static Dictionary<string, Dictionary<int, int[]>> PageStartIndexAndLimit = new Dictionary<string, Dictionary<int, int[]>>();

        /// <summary>
        /// 团购门店请求参数
        /// </summary>
        public static TuanItemRequestOption CurrentPoi_TuanItemRequestOption = new TuanItemRequestOption();

        /// <summary>
        /// 门店服务请求参数
        /// </summary>
        public static TuanServiceRequestOption CurrentPoi_TuanServiceRequestOption = new TuanServiceRequestOption();

        /// <summary>
        /// 查询服务商门店（index 为页码，0 与 1 都是第一页），结果放入 TuanDatas
        /// </summary>
        public static ApiResult GetServicePoiTuanItem(string searchKey, bool isService, string tuanId, string cityKey, string sort, int index, int size, string searchValue)
        {
            var result = WebApi.Post("localService/shop/list", new { searchKey, cityKey, sort, index, size, keyword = searchValue });
            TuanDatas.Clear();
            if (result.Success && result.Data is JObject data)
            {
                foreach (var item in data["list"]) TuanDatas.Add(item.ToObject<ServicePoi>());
            }
            return result;
        }
    }

    /// <summary>
    /// 服务商门店
    /// </summary>
    public class ServicePoi
    {
        public string poi_id { get; set; }
        public string poi_name { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public long bind_id { get; set; }
    }

    public class TuanItemRequestOption
    {
        public int start;
        public int limit;

        /// <summary>
        /// 待删除门店
        /// </summary>
        public ServicePoi DelPoi;
    }

    public class TuanServiceRequestOption
    {
        public int offset;
        public int limit;
    }

    /// <summary>
    /// 抖音开放平台：门店绑定
    /// </summary>
    public static class DouYin_OpenApi_Static_Fn
    {
        /// <summary>
        /// 新增门店
        /// </summary>
        public static System.Threading.Tasks.Task<ApiResult> AddShopInfoAsync(ServicePoi poi)
        {
            return System.Threading.Tasks.Task.Run(() => WebApi.Post("localService/shop/add", new { poi.poi_id, poi.poi_name, poi.address, poi.city }));
        }

        /// <summary>
        /// 删除门店
        /// </summary>
        public static System.Threading.Tasks.Task<ApiResult> DelShopInfoAsync(string bindId)
        {
            return System.Threading.Tasks.Task.Run(() => WebApi.Post("localService/shop/del", new { bind_id = bindId }));
        }
    }
}
