/*
 * AI 绘图部件的日志：写入本地日志文件。
 */
using TikTokHelper.Common;

namespace TikTokHelper.V2.Parts.AI
{
    public static class Utils
    {
        /// <summary>
        /// 写本地日志
        /// </summary>
        public static void WriteToLogFile(string msg)
        {
            LogHelper.WriteLocalLog(msg);
        }
    }
}
