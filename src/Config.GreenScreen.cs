/*
 * 绿幕合成的目录与设置：读取 config.ini [GreenScreen]，没有时放在程序目录下。
 */
using System;
using System.IO;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    public static partial class Config
    {
        private static string GreenScreen(string key, string folder)
        {
            var value = new IniFileHelper("config.ini").IniReadValue("GreenScreen", key);
            return string.IsNullOrEmpty(value) ? Path.Combine(curRuningDir, folder) : value;
        }

        /// <summary>
        /// 程序目录
        /// </summary>
        public static string curRuningDir => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 绿幕颜色示意图（存在时显示）
        /// </summary>
        public static string greenColorImgPath => Path.Combine(curRuningDir, "media", "green.png");

        /// <summary>
        /// 复制来的源视频、模板视频的工作目录，[GreenScreen] WorkPath
        /// </summary>
        public static string workPath => GreenScreen("WorkPath", "work");

        /// <summary>
        /// 合成成品目录（其下 test1），[GreenScreen] AiMaterial
        /// </summary>
        public static string aiMaterial => GreenScreen("AiMaterial", "aiMaterial");

        /// <summary>
        /// 模板分步处理的成品目录，[GreenScreen] Bubbling
        /// </summary>
        public static string bubbling => GreenScreen("Bubbling", "bubbling");

        /// <summary>
        /// 成品扩展名
        /// </summary>
        public static string subfix => ".mp4";

        /// <summary>
        /// 工作目录中的素材类型
        /// </summary>
        public static string[] AllowTypes => new[] { ".mp4", ".mp3", ".png", ".jpg", ".srt", ".txt" };

        /// <summary>
        /// 我的文档
        /// </summary>
        public static string MyDocmentPath => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// 恢复显示精度缩放（Windows 的 DPI 设置）；Mono 下界面不做缩放，无需恢复
        /// </summary>
        public static void AdjustPrecitionSclae()
        {
        }
    }
}
