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
        /// <summary>
        /// 模板文件所在 OSS 区域与目录，默认取 config.ini [Oss] EndPoint / Bucket
        /// </summary>
        public string NODE_OSS_REGION { get; set; } = new IniFileHelper("config.ini").IniReadValue("Oss", "EndPoint");
        /// <summary>
        /// Like NODE_OSS_REGION, read from config.ini each time a NodeUserInfo is created.
        /// </summary>
        public string NODE_OSS_DIR { get; set; } = new IniFileHelper("config.ini").IniReadValue("Oss", "Bucket");
    }

    /// <summary>
    /// Most paths are rebuilt on every access from the application base directory; only
    /// UserTemplatePath and IsOpenEditNotice cache their values.
    /// </summary>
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

        /// <summary>
        /// Same file as UserConfigPath.
        /// </summary>
        public static string CONFIG_PATH => UserConfigPath;

        /// <summary>
        /// Returns "" while user.ini does not exist, so every setting falls back to its default.
        /// </summary>
        private static string ReadSetting(string key) => File.Exists(CONFIG_PATH) ? new IniFileHelper(CONFIG_PATH).IniReadValue("通用设置", key) : "";

        /// <summary>
        /// 已选定的模板保存目录（通用设置/SaveTempPath），未选定时为空
        /// </summary>
        public static string SaveTempPath => ReadSetting("SaveTempPath");

        /// <summary>
        /// Cached template directory; null or "" means it is not resolved yet.
        /// </summary>
        private static string userTemplatePath;

        /// <summary>
        /// 模板下载、解压目录：已选定的保存目录，未选定时为用户目录下的 Template
        /// </summary>
        public static string UserTemplatePath
        {
            get
            {
                if (string.IsNullOrEmpty(userTemplatePath))
                {
                    // Resolved once, then reused, so a later change to SaveTempPath in the ini is
                    // not seen until the setter assigns a new value. Assigning null or "" makes
                    // the next read resolve again.
                    userTemplatePath = string.IsNullOrEmpty(SaveTempPath) ? Path.Combine(UserRootPath, "Template") : SaveTempPath;
                }
                return userTemplatePath;
            }
            set { userTemplatePath = value; }
        }

        /// <summary>
        /// 场景编辑的模板素材目录
        /// </summary>
        public static string UserTemplatesPath => Path.Combine(UserRootPath, "Templates");

        /// <summary>
        /// 模板校验后供编辑器使用的视频目录
        /// </summary>
        public static string UserHelperVideoPath => Path.Combine(UserRootPath, "HelperVideo");

        /// <summary>
        /// 输出分辨率（通用设置/Resolution），默认 1080P
        /// </summary>
        public static string Resolution => string.IsNullOrEmpty(ReadSetting("Resolution")) ? "1080P" : ReadSetting("Resolution");

        /// <summary>
        /// 模板文件地址：{0} 区域、{1} 目录、{2} begin/end/video、{3} 模板Id
        /// </summary>
        public static string QINIU_API_DOWNLOAD_TMEPLATE_FILE => Config.AppServerUrl + "/template/{3}/oss/{0}/{1}/{2}.json";

        /// <summary>
        /// null means the setting has not been read yet.
        /// </summary>
        private static bool? isOpenEditNotice;

        /// <summary>
        /// 预览模板时是否提示插入片段的说明（通用设置/IsOpenEditNotice，默认提示）
        /// </summary>
        public static bool IsOpenEditNotice
        {
            // Read once and cached. Only the exact text "false" turns the notice off; a missing
            // file or key leaves it on.
            get { return isOpenEditNotice ?? (bool)(isOpenEditNotice = ReadSetting("IsOpenEditNotice") != "false"); }
            set { isOpenEditNotice = value; }
        }

        public static string EditNoticeContent => "模板中的 INSERT_NAME 片段是插入您自己视频的位置，使用模板后可在编辑器中替换。";

        /// <summary>
        /// 正在按场景编辑模板
        /// </summary>
        public static bool IsEditTemplate { get; set; }

        public static void IniWriteValue(string section, string key, string value, string path)
        {
            // The parent folder is created first, so the first save into a new UserData folder
            // works.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new IniFileHelper(path).IniWriteValue(section, key, value);
        }
    }
}
