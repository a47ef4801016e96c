/*
 * Pairs a category's identifier with its display name, both stored as plain strings.
 */
namespace TikTokHelper.Enitys
{
    public class CategoryEntity
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        public string CatId { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string CatName { get; set; }
    }
}
