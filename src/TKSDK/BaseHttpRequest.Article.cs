/*
 * 后台请求：文章分类列表（公告、教程）与保持在线。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.TKSDK
{
    public partial class BaseHttpRequest
    {
        /// <summary>
        /// 某分类的文章（分页）；成功时 IsSuccess 为 true，文章在 XData.pages
        /// </summary>
        public Task<XPageResponse> GetArticleCatIndex(int catId, int page, int size)
        {
            return Task.Run(() =>
            {
                var json = V2.API.调用接口("/api/article/catIndex", new { catId, page, size });
                var pages = (json["data"]?["pages"] as JArray)?.ToObject<List<ArticleInfo>>();
                return new XPageResponse
                {
                    IsSuccess = json["code"]?.Value<int>() == 0 && pages != null,
                    TotalCount = (int?)json["data"]?["total"] ?? 0,
                    XData = new XPageArticles { pages = pages ?? new List<ArticleInfo>() }
                };
            });
        }

        /// <summary>
        /// 保持在线
        /// </summary>
        public Task KeepUserOnline()
        {
            return Task.Run(() => V2.API.调用接口("/api/user/keepOnline", new { }));
        }
    }
}
