/*
 * 文件辅助：程序目录、文件名整理、字节写盘、由 GUID 生成短码。
 */
using System;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Helper
{
    public static class FileHelper
    {
        /// <summary>
        /// 程序所在目录（以目录分隔符结尾）
        /// </summary>
        public static string appDir => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;

        /// <summary>
        /// 去掉文件名中的分号
        /// </summary>
        public static string RemoveSemicolon(string name)
        {
            // A null name becomes an empty string. Both the ASCII ';' and the full-width '；' are
            // removed.
            return (name ?? "").Replace(";", "").Replace("；", "");
        }

        /// <summary>
        /// 用文件流写入全部字节，目录不存在时先建目录
        /// </summary>
        public static void SaveAllBytesByFileStream(byte[] bytes, string path)
        {
            // path must include a folder part, because GetDirectoryName gives an empty string for
            // a bare file name and CreateDirectory rejects that.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // FileMode.Create truncates an existing file, so the new bytes fully replace its
            // content.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// 由 GUID 生成 8 位短码（字母数字）
        /// </summary>
        public static string GenerateShortCodeFromGuid(Guid guid)
        {
            const string chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Uses only the first 8 of the 16 GUID bytes and maps each byte by value mod 62. For
            // example, byte 200 gives 200 % 62 = 14, which is 'e'. Different GUIDs can therefore
            // give the same code.
            return new string(guid.ToByteArray().Take(8).Select(b => chars[b % chars.Length]).ToArray());
        }
    }
}
