/*
 * 批量绘图参数：每条提示词生成的张数、图片宽高、是否放大。
 */
namespace TikTokHelper.V2.Parts.AI
{
    /// <summary>
    /// Plain settings holder: images per prompt, width, height and an upscale flag, with no logic.
    /// </summary>
    public class ImageParam
    {
        public int ImageNum { get; set; }
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
        public bool IsUpScaler { get; set; }
    }
}
