/*
 * 用户设置：模板目录。
 */
using System.Configuration;

namespace TikTokHelper.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// 模板目录
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TemplatePath
        {
            get { return (string)this["TemplatePath"]; }
            set { this["TemplatePath"] = value; }
        }
    }
}
