/*
 * KsMultipleAccountPublishing 用到而文件里没有的成员：日志、状态文字、样式管理器与账号缓存目录名。
 */
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class KsMultipleAccountPublishing
    {
        /// <summary>
        /// Static, so every instance of the form writes through one logger created when the class
        /// is first used.
        /// </summary>
        private static readonly LogHelper.Logger log = LogHelper.GetLog4Net();

        /// <summary>
        /// 发布状态文字
        /// </summary>
        private MetroFramework.Controls.MetroLabel metroLabel1;

        private MetroFramework.Components.MetroStyleManager metroStyleManager1;

        /// <summary>
        /// 账号的浏览器缓存目录名
        /// </summary>
        public string accGuid;
    }
}
