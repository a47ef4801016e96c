/*
 * 工具页常量：视频文件模式、去水印命令、字体目录、阿里云发音人配置。
 */
using System;
using System.IO;

namespace TikTokHelper.Utils
{
    public static partial class Consts
    {
        /// <summary>
        /// 视频文件模式（| 分隔）
        /// </summary>
        public static string VRPatten = "*.mp4|*.mov|*.avi|*.mkv|*.flv";

        /// <summary>
        /// 去水印：{0}输入 {1}x {2}y {3}宽 {4}高 {5}输出
        /// </summary>
        public static string Ffmepg_delogo = "-y -i \"{0}\" -vf \"delogo=x={1}:y={2}:w={3}:h={4}:show=0\" -b:v 2400k \"{5}\"";

        /// <summary>
        /// 字体目录（以 \ 结尾）
        /// </summary>
        public static string FontsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts") + "\\";

        /// <summary>
        /// 阿里云发音人配置
        /// </summary>
        public static string aliTTSJsonPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aliTTS.json");
    }
}
