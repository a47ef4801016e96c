/*
 * 账号草稿箱里的一条视频素材：素材编号、正文与封面。
 */
using Newtonsoft.Json;

namespace TikTokHelper.Models
{
    /// <summary>
    /// JsonProperty maps the JSON keys to differently named properties: "material_name" fills
    /// materialName and "rich_text" fills RichTextBaiKe.
    /// </summary>
    public class MaterialVideoExtendsInfo
    {
        /// <summary>
        /// 素材（草稿视频）编号
        /// </summary>
        [JsonProperty("material_name")]
        public string materialName { get; set; }

        /// <summary>
        /// 发布正文
        /// </summary>
        [JsonProperty("rich_text")]
        public string RichTextBaiKe { get; set; }

        /// <summary>
        /// Starts as an empty MaterialCover so cover.imgUrl can be read when the JSON omits
        /// "cover". An explicit null in the JSON still replaces it with null.
        /// </summary>
        [JsonProperty("cover")]
        public MaterialCover cover { get; set; } = new MaterialCover();
    }

    public class MaterialCover
    {
        [JsonProperty("img_url")]
        public string imgUrl { get; set; }
    }
}
