/*
 * Deletes a directory tree through an extension method on DirectoryInfo.
 */
using System;
using System.IO;
namespace TikTokHelper.Common
{
    public static class FilesExtension
    {
        /// <summary>
        /// 删除目录包括子目录中的文件
        /// </summary>
        /// <param name="directory">目录路径</param>        
        /// <returns></returns>
        public static bool DeleteDirContent(this DirectoryInfo directory)
        {
            try
            {
                // Recursive delete removes the directory itself with all files and subfolders, not
                // only its contents; failures propagate, so the method only ever returns true.
                Directory.Delete(directory.FullName, true);
                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        }
    }
}
