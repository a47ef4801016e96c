/*
 * 模板编辑器的输入：模板视频、音乐、清晰度与场景；模板 JSON 中的资源；脚本引擎的渲染请求。
 */
using System.Collections.Generic;

namespace TikTokHelper.V2.Objects
{
    /// <summary>
    /// All members are auto-properties with no defaults. Strings and lists start as null and
    /// VTypeId starts at 0, so callers must fill what they read.
    /// </summary>
    public class AmRoot
    {
        public string Tid { get; set; }
        /// <summary>
        /// 音乐文件名（场景编辑时为“开头|结尾”）
        /// </summary>
        public string AmFilename { get; set; }
        public string AmPath { get; set; }
        public string AvClarity { get; set; }
        public string AvExt { get; set; }
        public string AvFilename { get; set; }
        public string AvPath { get; set; }
        public string AvResolution { get; set; }
        public int VTypeId { get; set; }
        public List<Scenes> Scenes { get; set; }
        /// <summary>
        /// 模板 JSON 中的资源（type 为 video 的随模板下载）
        /// </summary>
        public List<Resources> resources { get; set; }
    }

    public class Scenes
    {
        public int index { get; set; }
        public string text { get; set; }
    }

    public class Resources
    {
        public string type { get; set; }
        public string path { get; set; }
    }

    /// <summary>
    /// template and json are plain strings. Nothing here parses or checks the json text.
    /// </summary>
    public class VideoObj
    {
        public string template { get; set; }
        public string json { get; set; }
    }

    /// <summary>
    /// Pairs a job ID with its VideoObj payload. Both stay null until set.
    /// </summary>
    public class RenderRequest
    {
        public string jobId { get; set; }
        public VideoObj data { get; set; }
    }
}
