/*
 * 输出文件名：不带扩展名的文件名加上输出格式扩展名。
 * 输出路径：按工作类型、源文件和日期生成输出文件路径。
 */
using System;
using System.IO;

namespace TikTokHelper.Utils
{
    public static partial class Tools_Utils
    {
        /// <summary>
        /// 输出文件名（.mp4）
        /// </summary>
        public static string GetOutputPathExt(string name)
        {
            // Builds output file names and dated output folders beside the source file; ".mp4" is
            // appended to the name exactly as given.
            return name + ".mp4";
        }

        /// <summary>
        /// 输出路径：&lt;源目录&gt;\&lt;类型&gt;_&lt;yyyyMMdd&gt;\&lt;源文件名&gt;，同一天同一源文件得到同一路径
        /// </summary>
        public static string GetOutputPathExt(string tag, string sourcePath, DateTime time)
        {
            // Example: tag "cut" with "D:\v\a.mp4" gives "D:\v\cut_yyyyMMdd\a.mp4". The folder is
            // created if it is absent, so repeated calls on the same day reuse it.
            string dir = Path.Combine(Path.GetDirectoryName(sourcePath), tag + "_" + time.ToString("yyyyMMdd"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Path.GetFileName(sourcePath));
        }
    }
}
