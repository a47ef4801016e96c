/*
 * 日志级别。
 */
namespace TikTokHelper.Helper
{
    public static class Logger
    {
        /// <summary>
        /// Declared in the order Info, Warn, Error, so the underlying values are 0, 1 and 2.
        /// </summary>
        public enum LogType
        {
            Info,
            Warn,
            Error
        }
    }
}
