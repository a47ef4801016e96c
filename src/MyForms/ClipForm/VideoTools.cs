/*
 * 剪辑中心的“视频工具”页；同名的 CreateNewFfmpeg() 给出模糊等 FFmpeg 小工具（TemplateSynthesis 调用）。
 */
using TikTokHelper.Helpers;

namespace TikTokHelper.MyForms.ClipForm
{
    public class VideoTools : MetroControlBase
    {
        public VideoTools()
        {
            this.Name = "VideoTools";
        }

        public static VideoTools CreateNewFfmpeg()
        {
            return new VideoTools();
        }

        /// <summary>
        /// 整个画面按 strength 模糊后输出
        /// </summary>
        public void BlurVideo(string sourceVideo, string outputVideo, int strength)
        {
            // boxblur takes strength as the luma radius with power 1, and the chroma planes follow
            // the luma settings; audio is copied without re-encoding, and -y overwrites the
            // output.
            FfmpegHelper.ffmpegCmd($"-y -i \"{sourceVideo}\" -vf boxblur={strength}:1 -c:a copy \"{outputVideo}\"", true);
        }
    }
}
