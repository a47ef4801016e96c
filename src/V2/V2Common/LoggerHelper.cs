/*
 * 错误日志：写入程序目录 Logs 下的本地日志。
 */
using TikTokHelper.Common;

namespace TikTokHelper.V2.V2Common
{
    public static class LoggerHelper
    {
        /// <summary>
        /// 记录一条错误：内容、类名、方法名、附加信息
        /// </summary>
        public static void Error(string message, string className, string methodName, string extra)
        {
            // For example, Error("timeout", "A", "B", "") writes "[A.B] timeout"; a non-empty
            // extra is appended after one space.
            LogHelper.WriteLocalLog("[" + className + "." + methodName + "] " + message + (string.IsNullOrEmpty(extra) ? "" : " " + extra));
        }
    }
}
