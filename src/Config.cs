/*
 * 程序设置：从程序目录下的 config.ini 读取服务器地址等配置。
 */
using System;
using System.IO;
using System.Linq;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    public static partial class Config
    {
        /// <summary>
        /// 后台服务地址，读取 config.ini [Server] AppServerUrl
        /// </summary>
        public static string AppServerUrl => new IniFileHelper("config.ini").IniReadValue("Server", "AppServerUrl").TrimEnd('/');

        /// <summary>
        /// IP 查询服务地址，读取 config.ini [Server] IpServiceUrl
        /// </summary>
        public static string IpServiceUrl => new IniFileHelper("config.ini").IniReadValue("Server", "IpServiceUrl").TrimEnd('/');

        /// <summary>
        /// 阿里云语音合成服务地址，读取 config.ini [Server] AliTtsUrl
        /// </summary>
        public static string AliTtsUrl => new IniFileHelper("config.ini").IniReadValue("Server", "AliTtsUrl").TrimEnd('/');

        /// <summary>
        /// 后台接口地址格式，{0} 为服务地址，{1} 为方法名，读取 config.ini [Server] AlipayUrlPrefix
        /// </summary>
        public static string AlipayUrlPrefix => new IniFileHelper("config.ini").IniReadValue("Server", "AlipayUrlPrefix");

        /// <summary>
        /// ffmpeg 可执行文件，在 PATH 中查找
        /// </summary>
        public static string FFmpegPath => FindOnPath("ffmpeg");

        /// <summary>
        /// Avisynth 管道程序，在 PATH 中查找
        /// </summary>
        public static string AvsPath => FindOnPath("avs2pipemod");

        private static string FindOnPath(string name) =>
            (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Where(d => d.Length > 0)
                .SelectMany(d => new[] { Path.Combine(d, name), Path.Combine(d, name + ".exe") }).FirstOrDefault(File.Exists) ?? name;
    }
}
