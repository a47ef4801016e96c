/*
 * 全局界面状态：当前是否深色主题、当前配色序号（ThemeHelper.ThemeDataList 的位置）。
 */
namespace TikTokHelper
{
    public static partial class Global
    {
        /// <summary>
        /// 是否深色主题
        /// </summary>
        public static bool IsDark { get; set; }

        /// <summary>
        /// 配色序号，0 为默认
        /// </summary>
        public static int ColorSchemeIndex { get; set; }

        /// <summary>
        /// 客户端设置
        /// </summary>
        public static ClientModel ClientModel { get; set; } = new ClientModel();
    }
}
