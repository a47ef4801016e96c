/*
 * 页面共用的小方法。
 */
namespace TikTokHelper.V2.Parts
{
    public static partial class Common
    {
        /// <summary>
        /// 相对路径补上后台地址（config.ini [Server] AppServerUrl）；未配置地址或路径为空时原样返回
        /// </summary>
        public static string FormatHttpPath(string path)
        {
            var server = Config.AppServerUrl;
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(server)) return path;
            // Leading slashes or backslashes are stripped so that one / joins the parts: server
            // "srv" and path "/img/a.png" give "srv/img/a.png".
            return $"{server}/{path.TrimStart('/', '\\')}";
        }
    }
}
