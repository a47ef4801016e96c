/*
 * 读写 ini 配置文件，相对路径按程序目录解析（经 IniFileHelper）。不带路径的读取用系统配置文件 GData.SysConfigPath。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Tools
{
    public static class Inifile
    {
        /// <summary>
        /// 读取 [section] 下 key 的值，没有时返回 defaultValue
        /// </summary>
        public static string INIGetStringValue(string path, string section, string key, string defaultValue)
        {
            var value = new IniFileHelper(path).IniReadValue(section, key);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static void INIWriteValue(string path, string section, string key, string value)
        {
            new IniFileHelper(path).IniWriteValue(section, key, value);
        }

        /// <summary>
        /// 从系统配置文件读取，没有时为空字符串
        /// </summary>
        public static void IniReadValue(string section, string key, out string value)
        {
            value = new IniFileHelper(GData.SysConfigPath).IniReadValue(section, key);
        }
    }
}
