/*
 * 用户相关配置：用户目录、用户配置文件、作者页面地址和登录后的用户信息。
 */
using System;
using System.IO;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2
{
    /// <summary>
    /// 登录后的用户信息
    /// </summary>
    public class NodeUserInfo
    {
        public string NODE_ID_SITE { get; set; }
        public int N_SEQ { get; set; }
        public string NODE_KEY_MAC { get; set; }
        public bool IsHongkong { get; set; }
    }

    public static class Configs
    {
        /// <summary>
        /// 用户信息，登录成功后设置
        /// </summary>
        public static NodeUserInfo UserInfo { get; set; } = new NodeUserInfo();

        /// <summary>
        /// 用户目录
        /// </summary>
        public static string UserRootPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData");

        /// <summary>
        /// 用户配置文件
        /// </summary>
        public static string UserConfigPath => Path.Combine(UserRootPath, "user.ini");

        /// <summary>
        /// 模板作者提交页面
        /// </summary>
        public static string TOOL_SHARE_TEMPLATE_AUTHOR => Config.AppServerUrl + "/share/templateAuthor";

        public static void IniWriteValue(string section, string key, string value, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new IniFileHelper(path).IniWriteValue(section, key, value);
        }
    }
}
