/*
 * 发布任务的保存与调度（BaseControls.Events 与 TaskJobs）。任务的设置存在 Db（SettingAuto / SettingKsAuto），任务列表的一行存在
 * AutoTaskService（dyserver\autotask.json），两者编号相同。每个任务在 Quartz 默认调度器中有一个作业，
 * 键为 "自动任务"+编号、分组 "0"（与任务管理页启动/停止时用的键相同），按任务的 Cron 触发，
 * 未运行时作业处于暂停状态。
 */
using Newtonsoft.Json;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.V2.Extends;
using TikTokHelper.V2.JobTasks;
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
            public static Parts.Tasks.AutoTaskEvents AutoTask { get; } = new AutoTaskEvents();

            public static Parts.Tasks.KsAutoTaskEvents ksAutoTask { get; } = new KsAutoTaskEvents();

            /// <summary>
            /// 写入任务列表并按新的执行时间重新安排作业
            /// </summary>
            internal static bool SaveListed(int id, int platformType, string name, string cron, string accounts, Action<AutoTaskResponse> fill)
            {
                var listed = AutoTaskService.GetList().Result;
                if (!listed.IsSuccess) return false;
                var task = listed.Result.FirstOrDefault(t => t.Id == id) ?? new AutoTaskResponse { Id = id, Status = WorkerStatus.Stoped.GetCnName(), CreateTime = DateTime.Now };
                task.Name = name;
                task.TaskName = name;
                task.PlatformType = platformType;
                task.TaskMode = (int)TaskMode.AutoTask;
                task.CronEx = cron;
                task.CronExText = cron == "ACTIVE" ? "激活日" : cron;
                task.TaskAccount = accounts;
                fill?.Invoke(task);
                if (!AutoTaskService.Save(task).Result.IsSuccess) return false;
                Task.Run(() => TaskJobs.Schedule(task)).Wait();
                return true;
            }

            internal static int NextId()
            {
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
                var row = autoTaskId > 0 ? Db.SettingAuto.FirstOrDefault(c => c.Id == autoTaskId) : new SettingAutoEntity { Id = BaseControls.Events.NextId() };
                if (row == null) return false;
                if (autoTaskId == 0) Db.SettingAuto.Add(row);
                row.TaskType = taskType;
                row.TaskName = taskName;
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
                row.MentionsUid = mentions;
                Db.SaveChanges();
                return BaseControls.Events.SaveListed(row.Id, 0, taskName, cron, row.TaskAccount, t =>
                {
                    t.VideoTopic = pushValue.TalkTag;
                    t.AtData = mentions;
                });
            }
            catch (Exception ex)
            {
                Log.LogWriter.WriteLog("保存任务失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存任务的视频目录和视频列表（autoTaskId 为 0 时按任务名找新建的任务），并为任务账号记下用户数据目录
        /// </summary>
        public void SaveVideos(int autoTaskId, string taskName, string folder, List<MediaListExtend> list)
        {
            var row = Db.SettingAuto.First(c => autoTaskId > 0 ? c.Id == autoTaskId : c.TaskName == taskName);
            row.CustomVideoPath = folder;
            row.PermVideoData = JsonConvert.SerializeObject(list);
            Db.SaveTaskVideos(row.Id, list);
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
                var row = autoTaskId > 0 ? Db.SettingKsAuto.FirstOrDefault(c => c.Id == autoTaskId) : new SettingKsAutoEntity { Id = BaseControls.Events.NextId() };
                if (row == null) return false;
                if (autoTaskId == 0) Db.SettingKsAuto.Add(row);
                row.TaskType = taskType;
                row.TaskName = taskName;
                row.TaskAccount = JsonConvert.SerializeObject(Db.KSAccount.Where(a => accountIds.Contains(a.Id)).Select(a => a.Name).ToList());
                row.Cron = cron;
                Db.SaveChanges();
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
            Db.SaveTaskVideos(row.Id, Db.FolderVideos(folder));
            DatabaseHelper.SaveBrowserPath(JsonConvert.DeserializeObject<List<string>>(row.TaskAccount));
        }
    }

    /// <summary>
    /// 任务在 Quartz 默认调度器中的作业
    /// </summary>
    public static class TaskJobs
    {
        public const string TaskIdKey = "TaskId";

        public static JobKey Key(int taskId) => new JobKey(TaskMode.AutoTask.GetCnName() + taskId, 0.ToString());

        /// <summary>
        /// 按任务的 Cron 安排作业（ACTIVE 为激活后执行一次），任务未运行时暂停
        /// </summary>
        public static async Task Schedule(AutoTaskResponse task)
        {
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            var key = Key(task.Id);
            await scheduler.DeleteJob(key);
            var job = JobBuilder.Create<AutoTaskJob>().WithIdentity(key).UsingJobData(TaskIdKey, task.Id).Build();
            var builder = TriggerBuilder.Create().WithIdentity(key.Name, key.Group);
            var trigger = task.CronEx == "ACTIVE" ? builder.StartAt(DateTimeOffset.Now.AddSeconds(2)).Build() : builder.WithCronSchedule(task.CronEx).Build();
            await scheduler.ScheduleJob(job, trigger);
            if (task.Status != WorkerStatus.Running.GetCnName())
            {
                await scheduler.PauseJob(key);
            }
        }

        /// <summary>
        /// 作业不存在时安排（程序重新启动后）
        /// </summary>
        public static async Task EnsureScheduled(AutoTaskResponse task)
        {
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            if (!string.IsNullOrEmpty(task.CronEx) && !await scheduler.CheckExists(Key(task.Id)))
            {
                await Schedule(task);
            }
        }

        /// <summary>
        /// 启动：作业不存在时先安排，再恢复，状态写为运行中；setRow 时同时写任务设置的运行状态
        /// </summary>
        public static async Task<bool> Start(int taskId, bool setRow = true)
        {
            var task = (await AutoTaskService.GetList()).Result?.FirstOrDefault(t => t.Id == taskId);
            if (task == null) return false;
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            if (!await scheduler.CheckExists(Key(taskId)))
            {
                await Schedule(task);
            }
            await scheduler.ResumeJob(Key(taskId));
            return await SetStatus(task, WorkerStatus.Running, setRow);
        }

        /// <summary>
        /// 停止：暂停作业，状态写为已停止
        /// </summary>
        public static async Task<bool> Stop(int taskId, bool setRow = true)
        {
            var task = (await AutoTaskService.GetList()).Result?.FirstOrDefault(t => t.Id == taskId);
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            await scheduler.PauseJob(Key(taskId));
            return task != null && await SetStatus(task, WorkerStatus.Stoped, setRow);
        }

        /// <summary>
        /// 删除任务的作业
        /// </summary>
        public static async Task Delete(int taskId)
        {
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            await scheduler.DeleteJob(Key(taskId));
        }

        private static async Task<bool> SetStatus(AutoTaskResponse task, WorkerStatus status, bool setRow)
        {
            task.Status = status.GetCnName();
            if (setRow)
            {
                SetRowStatus(task.Id, status == WorkerStatus.Running ? AccQuartzStatus.运行中 : AccQuartzStatus.未运行);
            }
            return (await AutoTaskService.Save(task)).IsSuccess;
        }

        /// <summary>
        /// 任务设置（SettingAuto / SettingKsAuto）中的运行状态
        /// </summary>
        public static void SetRowStatus(int taskId, AccQuartzStatus status)
        {
            var row = Db.SettingAuto.FirstOrDefault(c => c.Id == taskId);
            if (row != null) row.AccQuartzStatus = status.ToString();
            var ksRow = Db.SettingKsAuto.FirstOrDefault(c => c.Id == taskId);
            if (ksRow != null) ksRow.AccQuartzStatus = status.ToString();
            Db.SaveChanges();
        }
    }
}
