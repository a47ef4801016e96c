/*
 * 目录中按扩展名列文件：路径列表、按名称排序的 路径 → 大小、工作目录中残留的素材文件。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Parts.TKHelper
{
    public static class FileHelper
    {
        /// <summary>
        /// 目录中扩展名属于 exts（如 .mp3，不分大小写）的文件；目录不存在时为空
        /// </summary>
        public static List<string> GetFiles(string dir, string[] exts)
        {
            // A missing directory gives an empty list rather than an exception.
            if (!Directory.Exists(dir)) return new List<string>();
            // Top-level files only; extensions are compared with their dot and ignoring case, so
            // a.MP3 matches an exts entry of .mp3.
            return Directory.GetFiles(dir).Where(f => exts.Contains(Path.GetExtension(f), StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// 同 GetFiles，按文件名排序，值为文件大小
        /// </summary>
        public static Dictionary<string, long> GetFilesByDicSort(string dir, string[] exts)
        {
            var result = new Dictionary<string, long>();
            // Files are sorted by file name ignoring case and added in that order; keys are full
            // paths.
            foreach (var file in GetFiles(dir, exts).OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase))
                result[file] = new FileInfo(file).Length;
            return result;
        }

        /// <summary>
        /// 目录及子目录中扩展名属于 exts 的文件
        /// </summary>
        public static List<string> GetInterferenceFiles(string dir, string[] exts)
        {
            if (!Directory.Exists(dir)) return new List<string>();
            // Unlike GetFiles, this also searches every subdirectory; an unreadable subdirectory
            // makes the whole call throw.
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => exts.Contains(Path.GetExtension(f), StringComparer.OrdinalIgnoreCase)).ToList();
        }
    }
}
