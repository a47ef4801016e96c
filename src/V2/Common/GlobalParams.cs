/*
 * 全局参数：AI 绘图的当前模型与放大模型。
 */
namespace TikTokHelper.V2.Common
{
    public static class GlobalParams
    {
        public static AISettings GlobalAISettings { get; } = new AISettings();
    }

    /// <summary>
    /// AI 绘图设置
    /// </summary>
    public class AISettings
    {
        /// <summary>
        /// 当前使用的模型文件
        /// </summary>
        public string CurrentModel { get; set; } = "";

        /// <summary>
        /// ESRGAN 四倍放大模型（相对程序目录，下载包为 .zip，解压后为 .pth）
        /// </summary>
        public string ESRGan4x { get; set; } = @"models\RealESRGAN_x4plus.zip";
    }
}
