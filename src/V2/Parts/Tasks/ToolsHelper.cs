/*
 * 任务界面的提示框、进度提示和设置读取。
 */
using System;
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
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, type == 1 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }

            /// <summary>
            /// 进度提示：窗口显示等待光标，直到 ExitJindu 或下一个提示框
            /// </summary>
            private static Control jindu;

            public static void AddJindu(string title, IntPtr handle)
            {
                jindu = Control.FromHandle(handle);
                if (jindu != null) jindu.Cursor = Cursors.WaitCursor;
            }

            public static void ExitJindu()
            {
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
            return Db.Config.FirstOrDefault(c => c.Name == name && c.User == user)?.Value;
        }
    }
}
