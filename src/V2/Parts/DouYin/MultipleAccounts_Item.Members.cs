/*
 * 多账号发布小块的发布状态：pushStatus 0 推送中、1 成功、2 失败；dragFileLine 为要拖入网页的视频及其标记状态。
 */
namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class MultipleAccounts_Item
    {
        public class VideoInfo
        {
            /// <summary>
            /// 视频文件
            /// </summary>
            public string filePath { get; set; }
        }

        public class DragFileLine
        {
            /// <summary>
            /// 标记状态：1 待推送、2 失败、3 推送中
            /// </summary>
            public int currentDragLableStatus { get; set; } = 1;

            public VideoInfo videoInfo { get; set; } = new VideoInfo();
        }

        public int pushStatus { get; set; }

        public DragFileLine dragFileLine { get; } = new DragFileLine();
    }
}
