/*
 * 视频格式转换的处理方式。
 */
namespace TikTokHelper.Enums
{
    public enum VideoChangeType
    {
        //mov转mp4
        movToMp4,
        //压缩
        Compress,
        //改为9:16竖屏
        ChangeScalePortrait,
        //改为16:9横屏
        ChangeScaleLandscape
    }
}
