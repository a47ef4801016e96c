/*
 * 用户设置：火山引擎语音合成的密钥、音色参数与字幕样式。
 * 密钥随程序发放，对应 config.ini [Server] VolcEngineUrl 指向的替身服务器（如 config.ini [Oss] 的 OSS 密钥）。
 */
using System.Configuration;

namespace TikTokHelper.Properties
{
    internal sealed partial class Settings
    {
        [UserScopedSetting, DefaultSettingValue("AKLT-standin")]
        public string VolcEngineKeyId { get => (string)this[nameof(VolcEngineKeyId)]; set => this[nameof(VolcEngineKeyId)] = value; }

        [UserScopedSetting, DefaultSettingValue("standin-secret")]
        public string VolcEngineKeySecret { get => (string)this[nameof(VolcEngineKeySecret)]; set => this[nameof(VolcEngineKeySecret)] = value; }

        [UserScopedSetting, DefaultSettingValue("volc-standin")]
        public string VolcEngineAppid { get => (string)this[nameof(VolcEngineAppid)]; set => this[nameof(VolcEngineAppid)] = value; }

        /// <summary>
        /// "emotion" 情感音色，"normal" 普通音色
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("normal")]
        public string VolcEngineTts { get => (string)this[nameof(VolcEngineTts)]; set => this[nameof(VolcEngineTts)] = value; }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string VolcEngineSpeed { get => (string)this[nameof(VolcEngineSpeed)]; set => this[nameof(VolcEngineSpeed)] = value; }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string VolcEngineInglection { get => (string)this[nameof(VolcEngineInglection)]; set => this[nameof(VolcEngineInglection)] = value; }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string VolcEngineVolume { get => (string)this[nameof(VolcEngineVolume)]; set => this[nameof(VolcEngineVolume)] = value; }

        [UserScopedSetting, DefaultSettingValue("BV001_streaming")]
        public string VolcEngineVoiceType { get => (string)this[nameof(VolcEngineVoiceType)]; set => this[nameof(VolcEngineVoiceType)] = value; }

        [UserScopedSetting, DefaultSettingValue("微软雅黑")]
        public string VolcEngineFontName { get => (string)this[nameof(VolcEngineFontName)]; set => this[nameof(VolcEngineFontName)] = value; }

        [UserScopedSetting, DefaultSettingValue("20")]
        public string VolcEngineFontSize { get => (string)this[nameof(VolcEngineFontSize)]; set => this[nameof(VolcEngineFontSize)] = value; }

        [UserScopedSetting, DefaultSettingValue("#000000")]
        public string VolcEngineBorderColor { get => (string)this[nameof(VolcEngineBorderColor)]; set => this[nameof(VolcEngineBorderColor)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool VolcEngineDisplayBorder { get => (bool)this[nameof(VolcEngineDisplayBorder)]; set => this[nameof(VolcEngineDisplayBorder)] = value; }
    }
}
