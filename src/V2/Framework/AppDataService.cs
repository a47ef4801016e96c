/*
 * 视频合成的运行参数：输出目录、场景素材格式与数量范围、镜头起始规则、缓存目录。
 * 读取 config.ini [Video]，没有时用默认值。
 */
using System;
using System.IO;
using TikTokHelper.V2.V2Common;
using TKSDK.Helper;

namespace TikTokHelper.V2.Framework
{
    public static class AppDataService
    {
        private static string Read(string key, string defaultValue)
        {
            var value = new IniFileHelper("config.ini").IniReadValue("Video", key);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// 合成作品的输出目录（其下按日期建 proj_yyyyMMdd），[Video] OutputPath，默认程序目录下 output
        /// </summary>
        public static string OutputPath => Read("OutputPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "output"));

        /// <summary>
        /// 场景素材的扩展名，[Video] ScenesExtension，默认 .mp4
        /// </summary>
        public static string ScenesExtension => Read("ScenesExtension", ".mp4");

        /// <summary>
        /// 每个素材参与选取的倍数（素材数 × 倍数）
        /// </summary>
        public static int ScenesCounts => Read("ScenesCounts", "1").ToInt(1);

        /// <summary>
        /// 场景目录素材数下限
        /// </summary>
        public static int ScenesMinCount => Read("ScenesMinCount", "1").ToInt(1);

        /// <summary>
        /// 场景目录素材数上限
        /// </summary>
        public static int ScenesMaxCount => Read("ScenesMaxCount", "1000").ToInt(1000);

        /// <summary>
        /// 顺序合成时的起始镜头：1 第一个 2 最后一个 3 按添加次序 4 随机
        /// </summary>
        public static int ScenesAscIndex => Read("ScenesAscIndex", "1").ToInt(1);

        /// <summary>
        /// 片头（广告）视频
        /// </summary>
        public static string AdvertisingExtension { get; set; } = "";

        /// <summary>
        /// 运行缓存目录（预览文件放在其下 cache_v）
        /// </summary>
        public static string running => Path.Combine(Path.GetTempPath(), "TikTokHelper");

        /// <summary>
        /// 是否用 Misaka 合成与浏览器预览，[Video] Misaka=1 开启
        /// </summary>
        public static bool IsMisakaEnable => Read("Misaka", "0") == "1";
    }
}
