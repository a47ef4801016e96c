/*
 * 不打断操作的通知：写入日志。
 */
namespace TikTokHelper.V2.Parts
{
    public static class TNotification
    {
        public static void ShowNotification(string type, string message)
        {
            // The type goes in brackets before the message, e.g. [Info]saved.
            Log.LogWriter.WriteLog($"[{type}]{message}");
        }
    }
}
