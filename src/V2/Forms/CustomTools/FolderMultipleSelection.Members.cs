/*
 * 文件夹能否列出子文件夹（没有权限时不展开）。
 */
using System;
using System.IO;

namespace TikTokHelper.V2.Forms.CustomTools
{
    public partial class FolderMultipleSelection
    {
        /// <summary>
        /// Probes readability by listing subfolders once; only UnauthorizedAccessException gives
        /// false, while other errors such as a missing path reach the caller.
        /// </summary>
        private static bool GetCanbeRead(string path)
        {
            try
            {
                Directory.GetDirectories(path);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
