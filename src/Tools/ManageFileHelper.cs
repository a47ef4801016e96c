/*
 * 程序目录与运行日志。
 */
using System;

namespace TikTokHelper.Tools
{
    public static class ManageFileHelper
    {
        /// <summary>
        /// 程序所在目录（末尾不带分隔符）
        /// </summary>
        public static string curPath => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 写运行日志
        /// </summary>
        public static void ReWriteLogFile(string msg)
        {
            Log.LogWriter.WriteLog(msg);
        }
    }
}
