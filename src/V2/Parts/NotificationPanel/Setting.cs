/*
 * 通知窗口设置：读取 config.ini [Notification] Top，"1" 为置顶。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.NotificationPanel
{
    public class Setting
    {
        /// <summary>
        /// 是否置顶显示
        /// </summary>
        public bool Top { get; set; }

        public static Setting Load()
        {
            return new Setting { Top = new IniFileHelper("config.ini").IniReadValue("Notification", "Top") == "1" };
        }
    }
}
