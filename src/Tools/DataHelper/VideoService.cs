/*
 * 视频服务的运行日志。
 */
namespace TikTokHelper.Tools.DataHelper
{
    public static partial class VideoService
    {
        /// <summary>
        /// 写运行日志
        /// </summary>
        public static void ReWriteLogFile(string msg)
        {
            ManageFileHelper.ReWriteLogFile(msg);
        }
    }
}
