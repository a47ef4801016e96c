/*
 * 设置页共用的程序数据：系统配置文件、本地账户信息（保存在系统配置文件 [Account] 节）、当前用户和后台地址。
 */
using Newtonsoft.Json;
using TikTokHelper.Enitys.account;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    /// <summary>
    /// QrCodeLink, MobileNumber and user each construct a new IniFileHelper and read config.ini on
    /// every access, so edits to the file show up on the next read.
    /// </summary>
    public static class GData
    {
        /// <summary>
        /// 系统配置文件
        /// </summary>
        public static string SysConfigPath = "config.ini";

        /// <summary>
        /// 推荐页是否用深色
        /// </summary>
        public static bool recommendModel;

        /// <summary>
        /// 个人二维码链接前缀，读取 [Server] QrCodeLink
        /// </summary>
        public static string QrCodeLink => new IniFileHelper(SysConfigPath).IniReadValue("Server", "QrCodeLink");

        /// <summary>
        /// 本地账户的手机号
        /// </summary>
        public static string MobileNumber => GetAccountDto()?.Mobile ?? string.Empty;

        /// <summary>
        /// 当前用户，读取 [SquareConf] User
        /// </summary>
        public static string user => new IniFileHelper(SysConfigPath).IniReadValue("SquareConf", "User");

        /// <summary>
        /// Api reads Config.AppServerUrl on each access instead of copying it, so it follows that
        /// value.
        /// </summary>
        public static readonly Setting _setting = new Setting();

        public class Setting
        {
            /// <summary>
            /// 后台服务地址
            /// </summary>
            public string Api => Config.AppServerUrl;
        }

        /// <summary>
        /// 读取本地账户信息，没有时为 null
        /// </summary>
        public static AccountDto GetAccountDto()
        {
            // GetAccountDto reads the same [Account] Dto key that SaveGlobalDto writes, so a save
            // followed by a get round-trips the DTO through JSON.
            var json = new IniFileHelper(SysConfigPath).IniReadValue("Account", "Dto");
            // A missing or empty value gives null instead of a parse error. MobileNumber turns
            // that null into an empty string.
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<AccountDto>(json);
        }

        /// <summary>
        /// 保存本地账户信息
        /// </summary>
        public static void SaveGlobalDto(AccountDto dto)
        {
            // The whole DTO is stored as one JSON string and replaces any earlier value under that
            // key.
            new IniFileHelper(SysConfigPath).IniWriteValue("Account", "Dto", JsonConvert.SerializeObject(dto));
        }
    }
}
