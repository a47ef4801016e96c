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
            // Relative paths are resolved against the application base directory, not the current
            // directory, so "config.ini" always means the copy beside the program.
            path = Path.IsPathRooted(iniPath) ? iniPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, iniPath);
        }

        /// <summary>
        /// 读取 [section] 下 key 的值，没有时返回空字符串
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            // Re-reads the whole file on every call; nothing is cached.
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            string current = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                // A bracketed line switches the current section; lines before any header have no
                // section and are not matched.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                // Section and key compare case-insensitively, and eq > 0 skips lines without '='
                // or starting with it. The first match wins, and the value is everything after the
                // first '=': "a = b=c" gives "b=c".
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 写入 [section] 下 key 的值，文件、节或键不存在时新建
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            var lines = File.Exists(path) ? new System.Collections.Generic.List<string>(File.ReadAllLines(path)) : new System.Collections.Generic.List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Marks the position just after the latest line seen inside the target section,
                // blank lines included. A new key therefore lands at the section's end: for
                // "[App]", "A=1", "", "[Server]", writing App/B inserts at index 3, right before
                // "[Server]".
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The existing line is replaced in the normalized form key=value, dropping any
                    // original spacing around '='.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines);
                    return;
                }
            }
            if (sectionEnd < 0)
            {
                // Reached when the section has no body lines. The new key goes right after a
                // header written exactly as "[section]"; FindIndex's -1 becomes 0 when no such
                // header exists.
                sectionEnd = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase)) + 1;
            }
            // No header found, so one is appended at the end of the file and the key follows it.
            if (sectionEnd <= 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            // Only the insert path can create a new file, so the directory is created here before
            // writing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// 读取 [section] 下 key 的值，没有或为空时返回 defaultValue
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            var value = IniReadValue(section, key);
            // An empty value counts as missing, so "key=" also yields defaultValue.
            return value.Length == 0 ? defaultValue : value;
        }

        /// <summary>
        /// 写入 [section] 下 key 的值
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            IniWriteValue(section, key, value);
        }
    }
}
