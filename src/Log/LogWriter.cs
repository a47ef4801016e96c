/*
 * 运行日志：每条记录追加到程序目录下 Logs\log_yyyyMMdd.log。
 */
namespace TikTokHelper.Log
{
    public static class LogWriter
    {
        public static void WriteLog(string message)
        {
            // The message goes to AppLogHelper under the name "log", unchanged and with no level
            // prefix.
            AppLogHelper.Append("log", message);
        }
    }
}
