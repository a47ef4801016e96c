/*
 * KuaiShouVideoManage 的日志。
 */
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class KuaiShouVideoManage
    {
        /// <summary>
        /// Static, so every instance of this form shares one logger.
        /// </summary>
        private static readonly LogHelper.Logger log = LogHelper.GetLog4Net();
    }
}
