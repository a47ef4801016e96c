/*
 * 草稿发布的参数：@提及、挂载（小程序/商品/POI）与正文，按平台表单字段名提交。
 */
using System.Collections.Specialized;

namespace TikTokHelper.Api
{
    public static partial class DouYinAPI
    {
        /// <summary>
        /// The nested static classes only scope the request type. SyvarioVideoCoverDataPush builds,
        /// once in its constructor, the form that DouYinApi.PostVideo copies and sends. Each of the
        /// twelve arguments maps to exactly one platform field name. Values are stored as given, so
        /// a null argument becomes a null entry.
        /// </summary>
        public static class PostData
        {
            public static class EnterpriseMatrixPostVideoData
            {
                public class PostVideoData
                {
                    public class SyvarioVideoCoverDataPush
                    {
                        public SyvarioVideoCoverDataPush(string mentions, string mentionsUid, string challenges,
                            string appUrl, string shopUrl, string shopName, string text,
                            string materialName, string isPrivate,
                            string poiName, string poiUrl, string anchorType)
                        {
                            // Argument order differs from some field pairs: shopUrl comes before
                            // shopName and poiName before poiUrl, so positional callers must
                            // follow the constructor's order.
                            Form = new NameValueCollection
                            {
                                ["mention_names"] = mentions, ["mention_uids"] = mentionsUid, ["challenges"] = challenges,
                                ["app_url"] = appUrl, ["shop_url"] = shopUrl, ["shop_name"] = shopName, ["text"] = text,
                                ["material_name"] = materialName, ["is_private"] = isPrivate,
                                ["poi_name"] = poiName, ["poi_url"] = poiUrl, ["anchor_type"] = anchorType
                            };
                        }

                        /// <summary>
                        /// 提交的表单字段
                        /// </summary>
                        public NameValueCollection Form { get; }
                    }
                }
            }
        }
    }
}
