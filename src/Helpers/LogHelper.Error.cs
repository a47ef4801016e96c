/*
 * 记录异常到程序日志。
 */
using System;

namespace TikTokHelper.Helpers
{
    public static partial class LogHelper
    {
        public static void WriteError(Exception ex)
        {
            // ex.ToString() includes the exception type, message and stack trace, so all of these
            // reach the log.
            logger.Error(ex.ToString());
        }
    }
}
