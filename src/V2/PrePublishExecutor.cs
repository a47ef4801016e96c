/*
 * 发布排队：账号每排一次，本地账号数据里的任务数加一（与账号页“推送”记在同一处）。
 * 可发布次数按账号视频目录里的视频个数计算。
 */
using System.IO;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2
{
    public static class PrePublishExecutor
    {
        public static void AddAccount(DouYinAccount account)
        {
            DouYinModel.UpdateAccounts(new[] { account.Id }, a => a.TaskCount++);
        }
    }

    public static class TimeProcessUtil
    {
        private static readonly string[] videoExtensions = { ".mp4", ".mov", ".avi", ".flv", ".mkv", ".wmv" };

        /// <summary>
        /// 账号可发布的次数：视频目录里的视频个数，目录不存在时为 0
        /// </summary>
        public static double V_ScriptNumber(DouYinAccount account)
        {
            var folder = account.VideosFolderPath;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return 0;
            return Directory.GetFiles(folder).Count(f => videoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
        }
    }
}
