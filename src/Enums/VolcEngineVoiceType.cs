/*
 * 火山引擎语音合成音色：成员名即接口的 voice_type，Description 为界面显示的名称。
 */
using System.ComponentModel;

namespace TikTokHelper.Enums
{
    /// <summary>
    /// 情感音色（支持多情感）
    /// </summary>
    public enum VolcEngineVoiceType
    {
        [Description("通用女声（多情感）")]
        BV700_streaming,
        [Description("通用男声（多情感）")]
        BV701_streaming,
        [Description("甜美小源（多情感）")]
        BV405_streaming,
        [Description("知性姐姐（多情感）")]
        BV034_streaming
    }

    /// <summary>
    /// 普通音色
    /// </summary>
    public enum VolcEngineNormalVoiceType
    {
        [Description("通用女声")]
        BV001_streaming,
        [Description("通用男声")]
        BV002_streaming,
        [Description("新闻女声")]
        BV113_streaming,
        [Description("广告男声")]
        BV408_streaming
    }
}
