/*
 * 工具箱的公共方法：在目录中挨个选用背景音乐。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Parts.Tools
{
    public static partial class Tools
    {
        //每个目录下一次选用的音乐序号
        private static readonly Dictionary<string, int> musicIndex = new Dictionary<string, int>();

        /// <summary>
        /// 按文件名顺序挨个返回目录中的下一个 mp3 文件名（不含目录），目录中没有 mp3 时返回空串
        /// </summary>
        public static string GetMusicFile(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return "";
            }
            // Names are sorted ordinally so the rotation order does not depend on the order in
            // which Directory.GetFiles returns them.
            string[] names = Directory.GetFiles(folder, "*.mp3").Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal).ToArray();
            if (names.Length == 0)
            {
                return "";
            }
            // The lock keeps the read and the increment of a folder's counter together when
            // several callers pick music at the same time.
            lock (musicIndex)
            {
                int index;
                // A folder seen for the first time has no entry, so index starts at 0.
                musicIndex.TryGetValue(folder, out index);
                musicIndex[folder] = index + 1;
                // The counter keeps growing and the modulo wraps it: with 3 files, calls return
                // names[0], [1], [2], then [0] again. Adding or removing files changes which name
                // comes next.
                return names[index % names.Length];
            }
        }
    }
}
