/*
 * Static logging entry points. The HTTP helpers pass WriteUploadLog a request summary, with
 * platform id -1 for failures and the default 0 for successes.
 */
namespace TikTokHelper.Common
{
    public class LogHelper
    {
        public static void WriteUploadLog(string msg, int platFormId = 0)
        {

        }
        public static void WriteLocalLog(string strLog)
        {
        }
        public static void SetLog(string key, string title, string state)
        {
        }
    }
}
