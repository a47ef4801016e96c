/*
 * 网络地址查询。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Tools
{
    public static partial class HttpHelper
    {
        /// <summary>
        /// 获取公网 IP，查询失败时为空字符串
        /// </summary>
        public static string GetWanIp()
        {
            return IPAddressHelper.GetLocation("myip").TryGetValue("ip", out var ip) ? ip : string.Empty;
        }
    }
}
