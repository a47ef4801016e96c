/*
 * 发布排队：账号每排一次，本地账号数据里的任务数加一（与账号页“推送”记在同一处），并排进后台队列；
 * 轮到时该账号从视频目录发布一个视频（DouYinVideoUpload），任务数减一。
 * 可发布次数按账号视频目录里的视频个数计算。
 */
using System.IO;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.TKSDK;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.Model;

namespace TikTokHelper.V2
{
    public static class PrePublishExecutor
    {
        /// <summary>
        /// 排一次发布，返回加上任务的账号数
        /// </summary>
        public static int AddAccount(DouYinAccount account)
        {
            // The task is queued whatever count comes back; Publish looks the account up again
            // when it runs.
            var count = DouYinModel.UpdateAccounts(new[] { account.Id }, a => a.TaskCount++);
            // Only the id is captured, so the queued task reads fresh account data instead of the
            // object passed in.
            TaskManager.EnqueueImmediateTask("发布" + account.Id, () => Publish(account.Id));
            return count;
        }

        /// <summary>
        /// 账号从视频目录发布一个视频，任务数减一
        /// </summary>
        private static void Publish(int id)
        {
            var account = DouYinModel.SelectAllAccountList().FirstOrDefault(a => a.Id == id);
            // A vanished account returns here, leaving its task count unchanged.
            if (account == null) return;
            var upload = new DouYinVideoUpload { douYinUid = account.DouYinUID, douYin_Nickname = account.douyinName, video_DefaultDir = account.VideosFolderPath, mentions = "" };
            // Success and failure end the same way: the result is logged with msg, then the count
            // is decremented.
            var done = upload.DouYinUpload(out var msg);
            Log.LogWriter.WriteLog($"账号 {account.douyinName} 发布{(done ? "成功" : "失败")}：{msg}");
            // Math.Max keeps the count from going negative, e.g. 0 stays 0 instead of becoming -1.
            DouYinModel.UpdateAccounts(new[] { id }, a => a.TaskCount = System.Math.Max(0, a.TaskCount - 1));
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
            // Only the top level of the folder is searched and extensions are lower-cased first,
            // e.g. a.MP4, b.mov and c.txt give 2.
            return Directory.GetFiles(folder).Count(f => videoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
        }
    }
}
