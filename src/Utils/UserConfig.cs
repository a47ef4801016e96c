/*
 * 当前用户的资料：余额、注册时间（登录或刷新资料时写入）。
 */
using System;

namespace TikTokHelper.Utils
{
    public partial class UserConfig
    {
        public static UserConfig UserInfo { get; } = new UserConfig();

        /// <summary>
        /// 账户余额
        /// </summary>
        public double Balance { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime? CreateDateTime { get; set; }
    }

    /// <summary>
    /// 当前用户的推荐码与选号
    /// </summary>
    public class AppSetting
    {
        public static string RegInviteCode { get; set; }

        public static string NiceNumber { get; set; }

        public static AppSetting Instance { get; } = new AppSetting();

        /// <summary>
        /// 升级文章所在的服务器（主机:端口），取自 config.ini [Server] AppServerUrl
        /// </summary>
        public string User_UpdateServerAddress => new Uri(Config.AppServerUrl).Authority;

        /// <summary>
        /// 保持在线的服务器（主机:端口），取自 config.ini [Server] AppServerUrl
        /// </summary>
        public string User_KeepOnlineAddress => new Uri(Config.AppServerUrl).Authority;
    }

    public static class DateTimeHelper
    {
        /// <summary>
        /// 从该时间（UTC 或本地）到现在的天数文字，如“12天”
        /// </summary>
        public static string GetDateTextByUTC(DateTime time)
        {
            var local = time.Kind == DateTimeKind.Utc ? time.ToLocalTime() : time;
            // UTC times are converted to local time first. Whole days are truncated and future
            // times clamp to 0, so 36 hours ago gives "1天".
            return Math.Max(0, (int)(DateTime.Now - local).TotalDays) + "天";
        }
    }
}
