/*
 * 快手任务保存的商品和位置。
 */
namespace TikTokHelper.V2.Parts.Tasks
{
    /// <summary>
    /// Only the nested GoodsTitle.title is carried here, so a model whose GoodsInfo is null has no
    /// title at all.
    /// </summary>
    public class GoodsInfoModel
    {
        public GoodsTitle GoodsInfo { get; set; }

        public class GoodsTitle
        {
            public string title { get; set; }
        }
    }

    public class KsVideoPoiModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
