// Stand-in for Ak.Common (helper library not served by NuGet here).
// Only the members the program calls, written from the callers.
using System.IO;

namespace Ak.Common.Helper
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// 路径转 FileInfo
        /// </summary>
        public static FileInfo ToFileInfo(this string path)
        {
            return new FileInfo(path);
        }
    }
}
