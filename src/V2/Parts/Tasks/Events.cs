/*
 * 发布任务的保存（BaseControls.Events）。任务的设置存在 Db（SettingAuto / SettingKsAuto），任务列表的一行存在
 * AutoTaskService（dyserver\autotask.json），两者编号相同。任务的作业由 ParDouYinWork 经 QuartzHelper 安排。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.V2.Extends;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.Service.AutoTask;
using TikTokHelper.V2.Service.TaskConfig.Enums;
using static TikTokHelper.Enitys.EnumType;
using static TikTokHelper.V2.Parts.AutoTask.VideoTopic;

namespace TikTokHelper.V2
{
    public partial class BaseControls
    {
        /// <summary>
        /// 发布任务的保存（在任务设置控件中以 Events 调用，遮住 Component.Events）
        /// </summary>
        public new static class Events
        {
            /// <summary>
            /// Shared instances, created once with the class and used for every task save.
            /// </summary>
            public static Parts.Tasks.AutoTaskEvents AutoTask { get; } = new AutoTaskEvents();

            public static Parts.Tasks.KsAutoTaskEvents ksAutoTask { get; } = new KsAutoTaskEvents();

            /// <summary>
            /// 写入任务列表并按新的执行时间重新安排作业
            /// </summary>
            internal static bool SaveListed(int id, int platformType, string name, string cron, string accounts, Action<AutoTaskResponse> fill)
            {
                // Blocks on the async call; when the list cannot be read, nothing is saved and
                // false is returned.
                var listed = AutoTaskService.GetList().Result;
                if (!listed.IsSuccess) return false;
                // An id not yet in the list starts a new entry, stopped and stamped with the
                // current time; an existing entry keeps those values.
                var task = listed.Result.FirstOrDefault(t => t.Id == id) ?? new AutoTaskResponse { Id = id, Status = WorkerStatus.Stoped.GetCnName(), CreateTime = DateTime.Now };
                task.Name = name;
                task.TaskName = name;
                task.PlatformType = platformType;
                task.TaskMode = (int)TaskMode.AutoTask;
                task.CronEx = cron;
                // ACTIVE is shown as the activation-day text; any other cron is shown as it is.
                task.CronExText = cron == "ACTIVE" ? "激活日" : cron;
                task.TaskAccount = accounts;
                // Lets the caller set platform-specific fields before the entry is written; null
                // skips this step.
                fill?.Invoke(task);
                if (!AutoTaskService.Save(task).Result.IsSuccess) return false;
                // Runs only after the list entry is saved, and waits until rescheduling finishes,
                // so the new cron is in effect when this returns.
                Task.Run(() => ParDouYinWork.Reschedule(task)).Wait();
                return true;
            }

            internal static int NextId()
            {
                // If listing fails, Result is null and only the ids in Db are counted.
                var listed = AutoTaskService.GetList().Result.Result ?? new List<AutoTaskResponse>();
                return Db.NextTaskId(listed.Select(t => t.Id));
            }
        }
    }
}

namespace TikTokHelper.V2.Parts.Tasks
{
    public class AutoTaskEvents
    {
        /// <summary>
        /// 保存抖音任务，autoTaskId 为 0 时新建
        /// </summary>
        public bool CreateTask(string taskName, string taskType, List<int> accountIds, PushValue pushValue, string cron, int autoTaskId, string mentions)
        {
            try
            {
                // A given id must already exist, otherwise false is returned; 0 builds a row with
                // the next shared id.
                var row = autoTaskId > 0 ? Db.SettingAuto.FirstOrDefault(c => c.Id == autoTaskId) : new SettingAutoEntity { Id = BaseControls.Events.NextId() };
                if (row == null) return false;
                if (autoTaskId == 0) Db.SettingAuto.Add(row);
                row.TaskType = taskType;
                row.TaskName = taskName;
                // Account ids become a JSON array of usernames; ids with no matching account are
                // dropped.
                row.TaskAccount = JsonConvert.SerializeObject(Db.Account.Where(a => accountIds.Contains(a.Id)).Select(a => a.username).ToList());
                row.Cron = cron;
                row.onlyTalkTitle = pushValue.onlyTalkTitle;
                row.talkTitle = pushValue.talkTitle;
                row.Title = pushValue.Title;
                row.TitleText = pushValue.TitleText;
                row.TalkTag = pushValue.TalkTag;
                row.ChooseRand = pushValue.ChooseRand;
                row.ChooseTitleType = pushValue.ChooseType;
                row.TargetType = pushValue.TargetType;
                row.SubtitleId = pushValue.SubtitleId;
                row.Mentions = mentions;
                // The same mentions text is stored in both columns.
                row.MentionsUid = mentions;
                // Settings are written before the list entry, so a false result from SaveListed
                // can still leave them saved.
                Db.SaveChanges();
                return BaseControls.Events.SaveListed(row.Id, 0, taskName, cron, row.TaskAccount, t =>
                {
                    t.VideoTopic = pushValue.TalkTag;
                    t.AtData = mentions;
                });
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false rather than thrown.
                Log.LogWriter.WriteLog("保存任务失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存任务的视频目录和视频列表（autoTaskId 为 0 时按任务名找新建的任务），并为任务账号记下用户数据目录
        /// </summary>
        public void SaveVideos(int autoTaskId, string taskName, string folder, List<MediaListExtend> list)
        {
            // First throws when no row matches; with id 0 the first row carrying taskName is used,
            // so duplicate names pick the earliest row.
            var row = Db.SettingAuto.First(c => autoTaskId > 0 ? c.Id == autoTaskId : c.TaskName == taskName);
            row.CustomVideoPath = folder;
            row.PermVideoData = JsonConvert.SerializeObject(list);
            // The two fields above are set first because SaveTaskVideos ends with SaveChanges,
            // which writes them along with the video rows.
            Db.SaveTaskVideos(row.Id, list);
            // TaskAccount must hold a JSON array of names, as CreateTask writes it.
            DatabaseHelper.SaveBrowserPath(JsonConvert.DeserializeObject<List<string>>(row.TaskAccount));
        }
    }

    public class KsAutoTaskEvents
    {
        /// <summary>
        /// 保存快手任务，autoTaskId 为 0 时新建
        /// </summary>
        public bool CreateTask(string taskName, string taskType, List<int> accountIds, string cron, int autoTaskId)
        {
            try
            {
                // Same rules as the platform 0 save: an unknown id returns false, and 0 creates a
                // row with the next shared id.
                var row = autoTaskId > 0 ? Db.SettingKsAuto.FirstOrDefault(c => c.Id == autoTaskId) : new SettingKsAutoEntity { Id = BaseControls.Events.NextId() };
                if (row == null) return false;
                if (autoTaskId == 0) Db.SettingKsAuto.Add(row);
                row.TaskType = taskType;
                row.TaskName = taskName;
                // Names of the selected platform 1 accounts; unmatched ids are dropped.
                row.TaskAccount = JsonConvert.SerializeObject(Db.KSAccount.Where(a => accountIds.Contains(a.Id)).Select(a => a.Name).ToList());
                row.Cron = cron;
                Db.SaveChanges();
                // Platform 1 marks the list entry's platform; no extra fields are filled.
                return BaseControls.Events.SaveListed(row.Id, 1, taskName, cron, row.TaskAccount, null);
            }
            catch (Exception ex)
            {
                Log.LogWriter.WriteLog("保存任务失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存任务的视频目录，目录中的视频为任务的视频列表，并为任务账号记下用户数据目录
        /// </summary>
        public void SaveVideos(int autoTaskId, string taskName, string folder)
        {
            var row = Db.SettingKsAuto.First(c => autoTaskId > 0 ? c.Id == autoTaskId : c.TaskName == taskName);
            row.IsCustomVideoPath = folder;
            // The folder's current videos replace the task's list, so a missing folder clears it;
            // IsCustomVideoPath is written by the same save.
            Db.SaveTaskVideos(row.Id, Db.FolderVideos(folder));
            DatabaseHelper.SaveBrowserPath(JsonConvert.DeserializeObject<List<string>>(row.TaskAccount));
        }
    }
}
