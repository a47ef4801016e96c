/*
 * 后台请求：以任务方式调用后台接口（V2.API.调用接口），把返回的 JSON 转成实体。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.TKSDK
{
    public partial class BaseHttpRequest
    {
        public static BaseHttpRequest Instance { get; } = new BaseHttpRequest();

        /// <summary>
        /// 商品类目列表；失败时为空列表
        /// </summary>
        public Task<List<CategoryEntity>> CategoryIndex()
        {
            return Task.Run(() => (V2.API.调用接口("/api/goods/category", new { })["data"] as JArray)?.ToObject<List<CategoryEntity>>() ?? new List<CategoryEntity>());
        }

        /// <summary>
        /// 商品列表（分页）；失败时 TotalCount 为 0、Data 为空
        /// </summary>
        public Task<XPageResponse> GoodsList(int catId, int sortType, int staticsTotal, decimal priceDis, decimal minPriceDis, decimal maxPriceDis, int pageSize, int current)
        {
            return Task.Run(() =>
            {
                var data = V2.API.调用接口("/api/goods/list", new { catId, sortType, staticsTotal, priceDis, minPriceDis, maxPriceDis, pageSize, current })["data"];
                return new XPageResponse
                {
                    TotalCount = (int?)data?["TotalCount"] ?? 0,
                    Data = (data?["Data"] as JArray)?.Cast<object>().ToList() ?? new List<object>()
                };
            });
        }
    }
}
