/*
 * 模板配置项的键。每一项的 value 是模板配置（JArray）里 key 字段的值。
 */
namespace TikTokHelper.V2.Common.Enum
{
    /// <summary>
    /// A private constructor plus static instances make a string-backed enum: only the listed keys
    /// exist. value is matched against each config entry's key field.
    /// </summary>
    public class TemplateConfigEnum
    {
        public readonly string value;

        /// <summary>
        /// Private, so no instances can be created outside the listed fields.
        /// </summary>
        private TemplateConfigEnum(string value) { this.value = value; }

        /// <summary>是否提取摄像头</summary>
        public static readonly TemplateConfigEnum H0007提取摄像头设置util_hascamera = new TemplateConfigEnum("util_hascamera");
        /// <summary>摄像头类型</summary>
        public static readonly TemplateConfigEnum H0008摄像头设置util_camerasType = new TemplateConfigEnum("util_camerasType");
        /// <summary>摄像头缩放比例</summary>
        public static readonly TemplateConfigEnum H0009摄像头设置util_camerasScale = new TemplateConfigEnum("util_camerasScale");
        /// <summary>摄像头素材视频</summary>
        public static readonly TemplateConfigEnum H0011摄像头设置util_cameraSourceResource = new TemplateConfigEnum("util_cameraSourceResource");
        /// <summary>摄像头亮度</summary>
        public static readonly TemplateConfigEnum H0012摄像头设置util_camerasLight = new TemplateConfigEnum("util_camerasLight");
    }
}
