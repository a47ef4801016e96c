/*
 * 系统设置：从程序目录下的 config.ini [AutoTask] 读取。
 */
namespace TikTokHelper.V2.V2Common
{
    public static class ConfigHelper
    {
        public class SysSetting
        {
            /// <summary>
            /// 允许自动运行（定时发布任务）
            /// </summary>
            public bool AutoPublishRun { get; set; }
        }

        public static SysSetting GetConfig()
        {
            var ini = new IniFileHelper("config.ini");
            // Read fresh on each call. bool.TryParse accepts only true/false in any letter case,
            // so a missing key, "1" or "yes" all give false.
            return new SysSetting { AutoPublishRun = bool.TryParse(ini.IniReadValue("AutoTask", "AutoPublishRun"), out bool run) && run };
        }
    }
}
