/*
 * 日志入口：GetLog4Net 返回的记录器把信息追加到程序日志 Logs\app_yyyyMMdd.log（经 AppLogHelper）。
 */
namespace TikTokHelper.Helpers
{
    public static partial class LogHelper
    {
        /// <summary>
        /// One shared Logger. GetLog4Net returns this same object on every call.
        /// </summary>
        private static readonly Logger logger = new Logger();

        /// <summary>
        /// 获取记录器
        /// </summary>
        public static Logger GetLog4Net()
        {
            return logger;
        }

        public class Logger
        {
            /// <summary>
            /// 记录错误
            /// </summary>
            public void Error(string message)
            {
                // Each message gets the "ERROR " prefix and goes to AppLogHelper under the name
                // "app".
                AppLogHelper.Append("app", "ERROR " + message);
            }
        }
    }
}
