/*
 * 场景素材文件：列出目录中的视频、按次数取素材、移动文件。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Framework
{
    /// <summary>
    /// Lists scene videos in a folder's top level by extension, sorted by name, and can repeat them
    /// to reach a requested count. MoveFile replaces any existing target.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// 目录中扩展名为 AppDataService.ScenesExtension 的视频，按名称排序
        /// </summary>
        public static List<FileInfo> SceneVideos(string folder)
        {
            // Only the configured extension and its upper-case form match. Matching is
            // case-sensitive, so a mixed-case extension such as ".Mp4" is skipped.
            return FolderVideos(folder, $"{AppDataService.ScenesExtension}|{AppDataService.ScenesExtension.ToUpper()}")
                .Select(f => new FileInfo(f)).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// 目录中的场景视频，最多 count 个（不足时按原次序循环补足）
        /// </summary>
        public static FileInfo[] SceneVideos(string folder, int count)
        {
            var list = SceneVideos(folder);
            if (list.Count == 0) return new FileInfo[0];
            // Cycles through the sorted list: three files a, b, c with count 5 give a, b, c, a, b.
            // A count of 0 or less still yields one file.
            return Enumerable.Range(0, Math.Max(count, 1)).Select(i => list[i % list.Count]).ToArray();
        }

        /// <summary>
        /// 目录中扩展名属于 patterns（以 | 分隔，如 .mp4|.MP4）的文件；目录不存在时为空
        /// </summary>
        public static IEnumerable<string> FolderVideos(string folder, string patterns)
        {
            if (!Directory.Exists(folder)) return Enumerable.Empty<string>();
            var exts = patterns.Split('|').Where(p => p.Length > 0).ToArray();
            return Directory.GetFiles(folder).Where(f => exts.Contains(Path.GetExtension(f))).ToList();
        }

        /// <summary>
        /// 移动文件，目标已存在时覆盖
        /// </summary>
        public static void MoveFile(string source, string target)
        {
            // File.Move fails when the target exists, so the old file is deleted first.
            if (File.Exists(target)) File.Delete(target);
            File.Move(source, target);
        }
    }
}
