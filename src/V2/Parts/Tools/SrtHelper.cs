/*
 * 字幕文件：同名的伴随文件、base64 字幕内容解码、写入字幕。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TikTokHelper.V2.Parts.Tools
{
    public static class SrtHelper
    {
        /// <summary>
        /// 与 file 同目录、同名、扩展名属于 exts 的已存在文件
        /// </summary>
        public static List<string> FollowMergeFiles(string file, string[] exts)
        {
            // GetDirectoryName can return null, for example for a root path. "" keeps Combine
            // working by giving a path relative to the current directory.
            var dir = Path.GetDirectoryName(file) ?? "";
            var name = Path.GetFileNameWithoutExtension(file);
            // Each entry in exts must include its dot. For file "D:\v\a.mp4" and exts {".srt",
            // ".ass"}, the candidates are "D:\v\a.srt" and "D:\v\a.ass". Only existing files are
            // kept, in exts order, and a repeated extension yields a repeated path.
            return exts.Select(e => Path.Combine(dir, name + e)).Where(File.Exists).ToList();
        }

        /// <summary>
        /// base64 编码的字幕内容（UTF-8）解码为文本，无法解码为 ""
        /// </summary>
        public static string base642Srt(string base64)
        {
            try
            {
                // Null or empty input returns "" without decoding. Bytes that are not valid UTF-8
                // do not throw; they decode to replacement characters.
                return string.IsNullOrEmpty(base64) ? "" : Encoding.UTF8.GetString(Convert.FromBase64String(base64));
            }
            catch (FormatException)
            {
                // Only malformed base64 reaches this branch.
                return "";
            }
        }

        public static void WriteFileContent(string path, string content)
        {
            // Overwrites any existing file and writes UTF-8 without a byte-order mark.
            File.WriteAllText(path, content, new UTF8Encoding(false));
        }
    }
}
