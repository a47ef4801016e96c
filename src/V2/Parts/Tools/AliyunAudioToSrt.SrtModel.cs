/*
 * 字幕来源：外部字幕文件、阿里云语音识别，或默认识别。
 */
namespace TikTokHelper.V2.Parts.Tools
{
    public partial class AliyunAudioToSrt
    {
        /// <summary>
        /// 所选字幕来源：1 外部字幕文件（SrtLrcText），3 阿里云语音识别，2 默认
        /// </summary>
        public int monSrtModel
        {
            get
            {
                // The external-file radio wins over the Aliyun radio; when neither is checked, the
                // result is 2.
                if (this.RadioSrtFile.Checked)
                {
                    return 1;
                }

                return this.RadioAliyun.Checked ? 3 : 2;
            }
        }
    }
}
