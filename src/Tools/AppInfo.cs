/*
 * 程序运行状态：标签页背景的开关。
 */
namespace TikTokHelper.Tools
{
    public class AppInfo
    {
        public static AppInfo Instance { get; } = new AppInfo();

        /// <summary>
        /// 外部容器全部关闭背景色
        /// </summary>
        public bool _closeAllTabbgStatus;

        /// <summary>
        /// 忽略个别容器背景色
        /// </summary>
        public bool _closeTabbgStatus;

        /// <summary>
        /// 全部子标签关闭背景色
        /// </summary>
        public bool _allCloseTabStatus;
    }
}
