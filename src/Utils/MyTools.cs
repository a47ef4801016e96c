/*
 * 文件工具：按模式读取文件夹中的视频、判断视频是否带字幕流、写文本文件。
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TikTokHelper.Utils
{
    public static partial class MyTools
    {
        /// <summary>
        /// 读取文件夹下匹配的文件（模式以 | 分隔，如 *.mp4|*.mov），返回 路径→大小
        /// </summary>
        public static Dictionary<string, long> LoadFiles(string folder, string pattern)
        {
            var files = new Dictionary<string, long>();
            if (!Directory.Exists(folder)) return files;
            foreach (var p in pattern.Split('|').Where(x => x.Trim().Length > 0))
            {
                foreach (var f in new DirectoryInfo(folder).GetFiles(p.Trim()))
                {
                    files[f.FullName] = f.Length;
                }
            }
            return files;
        }

        /// <summary>
        /// 视频是否已含字幕流
        /// </summary>
        public static bool CheckSubTitles(string video)
        {
            return FFmpegHelper.Run($"-hide_banner -i \"{video.Replace('\\', Path.DirectorySeparatorChar)}\"").Contains("Subtitle:");
        }

        /// <summary>
        /// 写入文本（UTF-8），返回文件路径
        /// </summary>
        public static string Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }
    }
}
