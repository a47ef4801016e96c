/*
 * 剪辑中心的“视频合成”页。完整的合成页是 V2.Parts.Video.VideoSynthesis（尚未进入构建）；
 * 它进入构建后，ClipControl 改指向它，本文件删去。
 */
namespace TikTokHelper.MyForms.ClipForm
{
    public class VideoSynthesis : MetroControlBase
    {
        public VideoSynthesis()
        {
            this.Name = "VideoSynthesis";
        }
    }
}
