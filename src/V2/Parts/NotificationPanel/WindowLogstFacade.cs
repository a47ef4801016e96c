/*
 * 任务日志在通知窗口中的一行：日志类型、业务 Id、日志 Id、名称与账号昵称；一项视频处理的开始与结束。
 */
using TikTokHelper.V2.Forms.NotificationPanel.Enum;
using TikTokHelper.V2.Utils;

namespace TikTokHelper.V2.Parts.NotificationPanel
{
    public class WindowLogstFacade
    {
        public LogTypeEnums LogType { get; set; }

        /// <summary>
        /// 业务 Id（如作品 Id）
        /// </summary>
        public string BizId { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Nickname { get; set; }

        private static int lastCutId;

        /// <summary>
        /// 一项视频处理开始：通知窗口加一行（键 "c"+Id），状态“剪辑中”
        /// </summary>
        public void VideoCutStart()
        {
            this.Id = System.Threading.Interlocked.Increment(ref lastCutId);
            EventHelper.Dispatch(EventType.VideoCutEvent, "c" + this.Id, this, this.Name, "剪辑中");
        }

        /// <summary>
        /// 处理结束：状态 "-" 移去这一行
        /// </summary>
        public void VideoCutEnd(string state = "-")
        {
            EventHelper.Dispatch(EventType.VideoCutEnd, state, this);
        }
    }
}
