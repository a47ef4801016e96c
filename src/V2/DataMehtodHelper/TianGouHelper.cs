/*
 * 团购城市数据：省份与城市列表从后台（config.ini [Server] AppServerUrl 的 /tuan/areas）取得，取到后缓存在 GobalData.TuanCityDatas。
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;
using TikTokHelper.Common;
using TikTokHelper.Enitys.Tuan;

namespace TikTokHelper.V2.DataMehtodHelper
{
    public static class TianGouHelper
    {
        /// <summary>
        /// 省份与城市数据（首次调用时请求后台）
        /// </summary>
        public static TuanCityData GetCitysData()
        {
            // The first call downloads the areas JSON as UTF-8 and caches it in
            // GobalData.TuanCityDatas, and later calls skip the request. If the download or the
            // parse throws, nothing is cached and the exception reaches the caller. A "null"
            // response leaves the cache empty, so the next call asks the server again.
            if (GobalData.TuanCityDatas == null)
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    GobalData.TuanCityDatas = JsonConvert.DeserializeObject<TuanCityData>(client.DownloadString(Config.AppServerUrl + "/tuan/areas"));
                }
            }
            return GobalData.TuanCityDatas;
        }
    }
}
