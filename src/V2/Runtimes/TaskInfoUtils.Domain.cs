/*
 * 文章页所在的站点地址。
 */
namespace TikTokHelper.V2.Runtimes
{
    public static partial class TaskInfoUtils
    {
        /// <summary>
        /// 首页站点地址（后台服务），读取 config.ini [Server] AppServerUrl
        /// </summary>
        public static string IndexDomainName => Config.AppServerUrl;
    }
}
