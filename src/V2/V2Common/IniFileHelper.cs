/*
 * 读取 ini 配置文件。相对路径按程序目录解析。
 */
using System;
using System.IO;

namespace TikTokHelper.V2.V2Common
{
    public class IniFileHelper
    {
        private readonly string path;

        public IniFileHelper(string iniPath)
        {
            path = Path.IsPathRooted(iniPath) ? iniPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, iniPath);
        }

        /// <summary>
        /// 读取 [section] 下 key 的值，没有时返回空字符串
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            string current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return string.Empty;
        }
    }
}
