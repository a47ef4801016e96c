/*
 * 模板工具：视频文件判断、模板资源地址、选择模板保存目录。
 */
using System;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Parts.Tools
{
    public static class Utils
    {
        private static readonly string[] videoExtensions = { ".mp4", ".mov", ".avi", ".flv", ".mkv", ".wmv" };

        public static bool IsVideoFile(string path)
        {
            // The extension is lowercased first, so the check ignores case. A path with no
            // extension yields an empty string, which matches no entry.
            return videoExtensions.Contains(Path.GetExtension(path).ToLowerInvariant());
        }

        /// <summary>
        /// 模板包地址所在目录下的 {dir}/{path}，例：http://h/t/1/template.zip + data + a.mp4 → http://h/t/1/data/a.mp4
        /// </summary>
        public static string ExeUrlPath(string exeUrl, string dir, string path)
        {
            // exeUrl must be an absolute URL, or the Uri constructor throws.
            var uri = new Uri(exeUrl);
            // Relative resolution drops exeUrl's last segment (template.zip), so the result sits
            // beside it. Backslashes in path become slashes and leading slashes are trimmed, so it
            // joins dir with a single slash.
            return new Uri(uri, dir + "/" + path.Replace("\\", "/").TrimStart('/')).ToString();
        }

        /// <summary>
        /// 选择模板保存目录，选中后作为 Configs.UserTemplatePath，回调是否选中
        /// </summary>
        public static void SelectFolder(Action<bool> callback)
        {
            using (var dialog = new FolderSelectDialog { Title = "选择模板保存目录", InitialDirectory = Configs.UserTemplatePath })
            {
                // ShowDialog returns true only when a folder was chosen. Only then is the saved
                // template path replaced.
                bool pass = dialog.ShowDialog();
                if (pass)
                {
                    Configs.UserTemplatePath = dialog.FileName;
                }
                // The callback runs whether or not a folder was chosen, and it runs before the
                // dialog is disposed.
                callback(pass);
            }
        }
    }
}
