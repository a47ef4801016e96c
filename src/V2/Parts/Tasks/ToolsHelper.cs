/*
 * 任务界面的提示框、进度提示和设置读取。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tasks
{
    public static class ToolsHelper
    {
        public static class MyAppHepler
        {
            public static void MessageError(string msg)
            {
                // Clears the wait cursor before the modal box opens, so the box does not appear
                // while the window still shows the busy cursor.
                ExitJindu();
                MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            public static void MessageSuccess(string msg)
            {
                ExitJindu();
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            /// <summary>
            /// type 1 为警告
            /// </summary>
            public static void MessageBoxShow(string msg, int type)
            {
                // Any type other than 1 shows the Information icon; unlike the two methods above,
                // this one leaves the wait cursor in place.
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, type == 1 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }

            /// <summary>
            /// 进度提示：窗口显示等待光标，直到 ExitJindu 或下一个提示框
            /// </summary>
            private static Control jindu;

            public static void AddJindu(string title, IntPtr handle)
            {
                // Control.FromHandle gives null for a handle that is not a managed control; the
                // cursor is then left unchanged.
                jindu = Control.FromHandle(handle);
                if (jindu != null) jindu.Cursor = Cursors.WaitCursor;
            }

            public static void ExitJindu()
            {
                // A disposed control is skipped; jindu is always cleared, so repeated calls do
                // nothing.
                if (jindu != null && !jindu.IsDisposed) jindu.Cursor = Cursors.Default;
                jindu = null;
            }
        }
    }

    public static class DatabaseHelper
    {
        /// <summary>
        /// 读取设置：user 为空时读全局设置
        /// </summary>
        public static string ReadConfig(string name, string user = null)
        {
            // Matches User exactly; with user null, only rows whose User is null match, and a
            // missing row yields null.
            return Db.Config.FirstOrDefault(c => c.Name == name && c.User == user)?.Value;
        }

        /// <summary>
        /// 账号的用户数据目录：全局目录未设置时为程序的 AppData\Cache，账号目录为其下以账号名命名的目录；没有的记下并建立
        /// </summary>
        public static void SaveBrowserPath(IEnumerable<string> users)
        {
            var root = ReadConfig("BrowserPath");
            if (string.IsNullOrEmpty(root))
            {
                // The default root is recorded as the global row so later calls read it instead of
                // recomputing it.
                root = Path.Combine(TikTokHelper.Utils.Consts.AppDataPath, "Cache");
                Db.Config.Add(new ConfigEntity { Name = "BrowserPath", Value = root });
            }
            foreach (var user in users)
            {
                var path = ReadConfig("BrowserPath", user);
                if (string.IsNullOrEmpty(path))
                {
                    // For example, root C:\App\Cache and user "a" give C:\App\Cache\a.
                    path = Path.Combine(root, user);
                    Db.Config.Add(new ConfigEntity { Name = "BrowserPath", User = user, Value = path });
                }
                // Runs for every user, whether the path was stored or just created; an existing
                // directory is left as it is.
                Directory.CreateDirectory(path);
            }
            // The new Config rows are written only here, after all directories exist.
            Db.SaveChanges();
        }
    }
}
