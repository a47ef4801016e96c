/*
 * Static helpers for file-system work. They list a folder's files with sizes, resolve special
 * folders, pick a file through an open dialog, write text and add full-control allow rules to a
 * file or folder. Both listing methods fill a dictionary the caller supplies and measure sizes
 * through ConvertSize with unit "M". GetFolderFiles can recurse into subfolders, passing the same
 * dictionary down, so one dictionary gathers the whole tree. Add throws on a key already present,
 * so a dictionary that already holds an entry for a listed path fails. The access-rule methods
 * read the current ACL, add one rule and write the ACL back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Security.AccessControl;

namespace TikTokHelper.Common
{
    internal class FilesHelper
    {
        /// <summary>
        ///     获取指定文件夹下文件信息
        /// </summary>
        public static IDictionary<string, long>
            GetFolderFiles
            (string path, IDictionary<string, long> FileList, string fileExtension = "", bool isInculdFolder = false
                , bool isOrderByFileName = false)
        {
            // A null or empty path returns null rather than the dictionary, so callers must handle
            // both results.
            if (string.IsNullOrEmpty(path))
                return null;

            var dir = new DirectoryInfo(path);
            if (dir == null)
                return null;
            // GetFiles lists only the files directly in this folder. Subfolders are handled after
            // the loop.
            var files = dir.GetFiles();
            if (files != null)
            {
                for (var i = 0; i <= files.Length - 1; i++)
                {
                    var fileInfo = files[i];
                    // Filtering applies only when the extension has more than one character, such
                    // as ".mp4". An empty string or "." lists every file. The match is exact and
                    // case-sensitive, so ".mp4" skips "A.MP4". Both filtered branches act the same
                    // whatever isInculdFolder is.
                    if (fileExtension.Length > 1 && isInculdFolder == false)
                    {
                        if (fileInfo.Extension == fileExtension)
                            FileList.Add(fileInfo.FullName, (long)ConvertSize(fileInfo.Length, "M"));
                    }
                    else if (fileExtension.Length > 1 && isInculdFolder)
                    {
                        if (fileInfo.Extension == fileExtension)
                            FileList.Add(fileInfo.FullName, (long)ConvertSize(fileInfo.Length, "M"));
                    }
                    else
                    {
                        FileList.Add(fileInfo.FullName, (long)ConvertSize(fileInfo.Length, "M"));
                    }
                }
            }

            if (isInculdFolder)
            {
                // Each subfolder is walked with the same dictionary, filter and recursion flag.
                // Keys are full paths, so files in different folders never collide.
                var directories = dir.GetDirectories();
                if (directories.Length > 0)
                {
                    foreach (var folder in directories)
                        GetFolderFiles(folder.FullName, FileList, fileExtension, isInculdFolder);
                }

                return FileList;
            }

            if (isOrderByFileName) return FileList;
            return FileList;
        }

        /// <summary>
        ///     获取指定文件夹下文件信息
        /// </summary>
        public static IDictionary<string, string> GetFolderFilesName
        (
            string path
            , IDictionary<string, string> FileList
            , string fileExtension = "")
        {
            // Same null rules as GetFolderFiles, but only top-level files are listed.
            if (string.IsNullOrEmpty(path))
                return null;

            var dir = new DirectoryInfo(path);
            if (dir == null)
                return null;
            var files = dir.GetFiles();
            if (files != null)
                for (var i = 0; i <= files.Length - 1; i++)
                {
                    var fileInfo = files[i];
                    if (fileExtension.Length > 1)
                    {
                        if (fileInfo.Extension == fileExtension)
                            FileList.Add(fileInfo.Name, ConvertSize(fileInfo.Length, "M") + "");
                    }
                    else
                    {
                        FileList.Add(fileInfo.Name, ConvertSize(fileInfo.Length, "M") + "");
                    }
                }

            return FileList;
        }

        /// <summary>
        ///     获取文件大小
        /// </summary>
        public static int GetFileSize(string path)
        {
            var FileInfo = new FileInfo(path);
            // Length is a long; a file of 2 GiB or more does not fit in int, so the result is
            // capped at int.MaxValue.
            return (int) Math.Min(FileInfo.Length, int.MaxValue);
        }

        /// <summary>
        ///     获取特定文件夹路径
        ///     <param name="des"> Desktop | MyDocuments | Startup | ProgramFiles | SendTo </param>
        /// </summary>
        public static string GetFolder(string des)
        {
            string str = null;
            // Any name not listed, including null, falls to DesktopDirectory, the physical desktop
            // folder.
            switch (des)
            {
                case "Desktop":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    break;
                case "MyDocuments":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    break;
                case "Startup":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                    break;
                case "ProgramFiles":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    break;
                case "SendTo":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
                    break;
                case "System":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    break;
                case "UserProfile":
                    str = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    break;
                default:
                    str = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    break;
            }

            return str;
        }

        /// <summary>
        ///     文件路径选择
        ///     filter:txt文本文档 | tlx | dll | *;所有文件
        /// </summary>
        public static string SelectSingleFile(string title, string filter = "视频|*.mp4")
        {
            // ShowDialog is modal and needs an STA UI thread. Cancel or closing the dialog leaves
            // null as the result. The default filter shows only .mp4 files.
            var open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = filter;
            open.Multiselect = false;
            open.Title = "选择" + title;
            string str = null;
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK) str = open.FileName;
            return str;
        }

        /// <summary>
        ///     保存文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public static bool WriteFile(string filePath, string strValue)
        {
            StreamWriter sw = null;
            try
            {
                // This StreamWriter constructor overwrites any existing file and writes UTF-8
                // without a byte order mark. The finally block closes the writer even when Write
                // throws; the exception then propagates and true is not returned.
                sw = new StreamWriter(filePath);
                sw.Write(strValue);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }

            return true;
        }

        /// <summary>
        ///     用户文件赋权
        /// </summary>
        public static bool AddSecurityControll2File(string userGroup, string filePath)
        {
            // Get a FileSecurity object that represents the 
            // current security settings.
            var fSecurity = File.GetAccessControl(filePath);

            // Add the FileSystemAccessRule to the security settings.
            fSecurity.AddAccessRule(new FileSystemAccessRule(userGroup, FileSystemRights.FullControl, AccessControlType.Allow));

            // Set the new access settings.
            File.SetAccessControl(filePath, fSecurity);

            // True is the only return value. Failures such as a missing path, denied access or an
            // unknown account come out as exceptions.
            return true;
        }

        /// <summary>
        ///     用户文件夹赋权
        /// </summary>
        public static bool AddSecurityControll2Folder(string userGroup, string dirPath)
        {
            // Get a DirectorySecurity object that represents the 
            // current security settings.
            var dSecurity = Directory.GetAccessControl(dirPath);

            // Add the FileSystemAccessRule to the security settings. 
            Console.WriteLine($"userGroup : {userGroup}");
            // This constructor sets no inheritance flags, so the FullControl rule covers the
            // folder object itself and not the files or subfolders inside it.
            dSecurity.AddAccessRule(new FileSystemAccessRule(userGroup, FileSystemRights.FullControl, AccessControlType.Allow));

            // Set the new access settings.
            Directory.SetAccessControl(dirPath, dSecurity);

            return true;
        }

        /// <summary>
        ///     平方
        /// </summary>
        private static double CalculateSquare(int number)
        {
            // The product is computed in int before it is widened to double, so 50,000 squared
            // already overflows.
            var total = number * number;
            Console.WriteLine($"the Square of{number} is{total}");
            return total;
        }

        /// <summary>
        ///     立方
        /// </summary>
        private static double CalculateCube(int number)
        {
            var total = number * number * number;
            Console.WriteLine($"the cube of{number} is {total}");
            return total;
        }

        public static double ConvertSize(double bytes, string type)
        {
            // Each step divides by 1024, so 5,242,880 bytes with "M" gives 5.0. Codes are
            // case-sensitive single letters. "B" and any unknown code, such as "m" or "KB", return
            // the byte count unchanged.
            switch (type)
            {
                case "K":
                    return bytes / 1024.0;
                case "M":
                    return bytes / 1024.0 / 1024.0;
                case "B":
                    return bytes;
                case "G":
                    return bytes / 1024.0 / 1024.0 / 1024.0;
                case "T":
                    return bytes / 1024.0 / 1024.0 / 1024.0 / 1024.0;
                case "P":
                    return bytes / 1024.0 / 1024.0 / 1024.0 / 1024.0 / 1024.0;
                default:
                    return bytes;
            }
        }
    }
}
