/*
 * 右下角通知用到的枚举：任务日志类型和事件类型。
 */
namespace TikTokHelper.V2.Forms.NotificationPanel.Enum
{
    /// <summary>
    /// 任务日志类型
    /// </summary>
    public enum LogTypeEnums
    {
        /// <summary>
        /// 发布作品
        /// </summary>
        PublishVideo = 1,
        /// <summary>
        /// 下载作品
        /// </summary>
        DownVideo = 2,
    }

    /// <summary>
    /// 事件类型
    /// </summary>
    public enum EventType
    {
        PublishVideo,
        PublishVideoComplate,
        VideoCutEvent,
        VideoCutEnd,
        StartBackTask,
        FinishBackTask,
    }
}
