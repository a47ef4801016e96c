/*
 * 系统设置页的服务：读取保存的强调色、保存自定义主题、读取 CPU 型号。
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using MaterialSkin;

namespace TikTokHelper.Tools
{
    public static class SystemInsideService
    {
        private const string ThemePath = "videos/Setting_themes.ini";

        /// <summary>
        /// 保存的强调色（[themes] AccentColor），没有保存时取当前配色的强调色
        /// </summary>
        public static Primary GetAccentColor()
        {
            var saved = Inifile.INIGetStringValue(ThemePath, "themes", "AccentColor", "");
            return Enum.TryParse(saved, out Primary accent) ? accent : (Primary)(SkinManager.Instance.ColorScheme.AccentColor.ToArgb() & 0xFFFFFF);
        }

        /// <summary>
        /// 保存自定义主题到 [custom] 节，返回提示；themeMode 为 0（自定义），颜色无效时为 -1 且不保存
        /// </summary>
        public static string SaveCustomTheme(bool lightText, string primary, string darkPrimary, string lightPrimary, string accent, out int themeMode)
        {
            themeMode = -1;
            foreach (var color in new[] { primary, darkPrimary, lightPrimary, accent })
            {
                try
                {
                    if (ColorTranslator.FromHtml(color).IsEmpty) return "请选择颜色";
                }
                catch (Exception)
                {
                    return "颜色无效：" + color;
                }
            }
            Inifile.INIWriteValue(ThemePath, "custom", "Primary", primary);
            Inifile.INIWriteValue(ThemePath, "custom", "DarkPrimary", darkPrimary);
            Inifile.INIWriteValue(ThemePath, "custom", "LightPrimary", lightPrimary);
            Inifile.INIWriteValue(ThemePath, "custom", "Accent", accent);
            Inifile.INIWriteValue(ThemePath, "custom", "LightText", lightText ? "1" : "0");
            themeMode = 0;
            return "自定义主题已应用";
        }

        /// <summary>
        /// CPU 型号和逻辑核数
        /// </summary>
        public static string GetCpu()
        {
            string name = null;
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
                    {
                        name = key?.GetValue("ProcessorNameString")?.ToString();
                    }
                }
                else if (File.Exists("/proc/cpuinfo"))
                {
                    name = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"))?.Split(new[] { ':' }, 2)[1];
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
            {
                ManageFileHelper.ReWriteLogFile(ex.Message);
            }
            return $"{(string.IsNullOrWhiteSpace(name) ? "未知" : name.Trim())} ({Environment.ProcessorCount}核)";
        }
    }
}
