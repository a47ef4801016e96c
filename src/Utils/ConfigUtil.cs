/*
 * 工具页共用配置：皮肤颜色、默认输出目录、日志。
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TikTokHelper.Utils
{
    public static partial class ConfigUtil
    {
        public static partial class SkinConfig
        {
            /// <summary>
            /// 主色
            /// </summary>
            public static string MainColor = "#0078D7";

            /// <summary>
            /// 进度条底色
            /// </summary>
            public static string BarbarColor = "#E0E0E0";
        }

        public static partial class SettingConfig
        {
            /// <summary>
            /// 默认输出目录
            /// </summary>
            public static string VideoOutputPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output");
        }

        public static partial class LogHelper
        {
            public static void Info(string msg)
            {
                TikTokHelper.Common.LogHelper.WriteLocalLog("[Info] " + msg);
            }

            public static void Error(string msg, Exception ex)
            {
                TikTokHelper.Common.LogHelper.WriteLocalLog("[Error] " + msg + " " + ex);
            }
        }
    }

    public static partial class ConfigUtilExtensions
    {
        /// <summary>
        /// html 颜色文本转 Color
        /// </summary>
        public static Color GetColor(this string html)
        {
            return ColorTranslator.FromHtml(html);
        }

        /// <summary>
        /// Color 转 #RRGGBB
        /// </summary>
        public static string ToHexString(this Color color)
        {
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
        }
    }
}
