/*
 * Plain holder with no logic; Files stays null until assigned, so callers must set it before use.
 */
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    internal class FolderFile
    {
        public string FolderPath { get; set; }
        public List<string> Files { get; set; }

        // 视频合成的场景目录
        /// <summary>
        /// 目录中的素材数
        /// </summary>
        public int Scenes { get; set; }
        /// <summary>
        /// 参与选取的素材数（素材数 × 倍数）
        /// </summary>
        public int ScenesCount { get; set; }
        /// <summary>
        /// 顺序合成时取的素材序号
        /// </summary>
        public int ScenesIndex { get; set; }
        /// <summary>
        /// 场景目录
        /// </summary>
        public string folder { get; set; }
        /// <summary>
        /// 取素材的目录（即场景目录）
        /// </summary>
        public string scenesValue => folder;
        public string ScenesName { get; set; }
        public string Extension { get; set; }
        public string Advertising { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public System.Random Random { get; set; }
        /// <summary>
        /// 质量分
        /// </summary>
        public object currentValue { get; set; }
    }
}
