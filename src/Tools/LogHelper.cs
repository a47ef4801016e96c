/*
 * 异常日志：写入程序目录下 Logs\error_yyyyMMdd.log。
 */
using System;

namespace TikTokHelper.Tools
{
    public static class LogHelper
    {
        /// <summary>
        /// 记录异常
        /// </summary>
        public static void LogError(Exception ex)
        {
            AppLogHelper.Append("error", ex.ToString());
        }
    }
}
