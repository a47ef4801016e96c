/*
 * AI 绘图部件的日志：写入程序日志 Logs\app_yyyyMMdd.log。
 */
namespace TikTokHelper.V2.Parts.AI
{
    public static class Utils
    {
        /// <summary>
        /// 写本地日志
        /// </summary>
        public static void WriteToLogFile(string msg)
        {
            AppLogHelper.ErrorWithNoWrite(msg);
        }
    }
}
