/*
 * 任务日志在通知窗口中的一行：日志类型、业务 Id、日志 Id、名称与账号昵称。
 */
using TikTokHelper.V2.Forms.NotificationPanel.Enum;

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
    }
}
