/*
 * 用户设置（保存在用户配置文件中）：模板目录，阿里云语音识别的密钥与字幕样式。
 */
using System.Configuration;

namespace TikTokHelper.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// 保存每项设置的当前值：Mono 只写出本次改过的设置，其余（包括从未读过的默认值）写成空值
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        /// <summary>
        /// 模板目录
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string TemplatePath { get => (string)this[nameof(TemplatePath)]; set => this[nameof(TemplatePath)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AliyunKeyId { get => (string)this[nameof(AliyunKeyId)]; set => this[nameof(AliyunKeyId)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AliyunKeySecret { get => (string)this[nameof(AliyunKeySecret)]; set => this[nameof(AliyunKeySecret)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AliyunAppKey { get => (string)this[nameof(AliyunAppKey)]; set => this[nameof(AliyunAppKey)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AliyunAutoSrt { get => (bool)this[nameof(AliyunAutoSrt)]; set => this[nameof(AliyunAutoSrt)] = value; }

        [UserScopedSetting, DefaultSettingValue("微软雅黑")]
        public string AliyunFontName { get => (string)this[nameof(AliyunFontName)]; set => this[nameof(AliyunFontName)] = value; }

        [UserScopedSetting, DefaultSettingValue("20")]
        public string AliyunSrtFontSize { get => (string)this[nameof(AliyunSrtFontSize)]; set => this[nameof(AliyunSrtFontSize)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AliyunDisplayBorder { get => (bool)this[nameof(AliyunDisplayBorder)]; set => this[nameof(AliyunDisplayBorder)] = value; }

        [UserScopedSetting, DefaultSettingValue("#000000")]
        public string AliyunBorderColor { get => (string)this[nameof(AliyunBorderColor)]; set => this[nameof(AliyunBorderColor)] = value; }
    }
}
