/*
 * 发布任务的运行：任务的作业由 QuartzHelper 安排（AddVideoJobAsync，作业 VideUploadJob），启动、停止、删除与状态；
 * 以及每次触发时的发布。
 * 发布时每个任务账号各发一个视频：视频取自任务的自定义视频目录，没有时取任务视频列表中第一个视频所在的目录；
 * 上传交给 DouYinVideoUpload（抖音任务走抖音，快手任务走快手），结果记入 Db.AutoLog 和日志。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Quartz;
using Quartz.Impl;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.TKSDK;
using TikTokHelper.V2.Extends;
using TikTokHelper.V2.V2Common;
using TikTokHelper.V2.Service.AutoTask;
using static TikTokHelper.Enitys.EnumType;
using static TikTokHelper.V2.Parts.AutoTask.VideoTopic;

namespace TikTokHelper.V2.Parts.Tasks
{
    /// <summary>
    /// Instance methods run or publish a task; the static methods manage the task's Quartz job and
    /// status, each reading the task from AutoTaskService, acting on the scheduler, then saving the
    /// status through SetStatus.
    /// </summary>
    public class ParDouYinWork
    {
        /// <summary>
        /// 准备运行
        /// </summary>
        public bool Initlize()
        {
            // Does no setup work; callers always get true.
            return true;
        }

        /// <summary>
        /// 启动定时任务
        /// </summary>
        public Task<bool> RunAuto(int taskId)
        {
            // Passes setRow false, so only the job and the task's Status change, not the
            // AccQuartzStatus column of the settings rows.
            return Task.Run(() => Start(taskId, false));
        }

        /// <summary>
        /// 启动常驻任务，成功返回 "true"
        /// </summary>
        public string RunChiu(string taskName, string account)
        {
            var task = Db.SettingAuto.FirstOrDefault(c => c.TaskName == taskName);
            // Gives "false" when no SettingAuto row has this task name, or when the account is not
            // in the row's TaskAccount JSON list.
            if (task == null || !JsonConvert.DeserializeObject<List<string>>(task.TaskAccount).Contains(account))
            {
                return "false";
            }
            // Blocks the caller until Start finishes, and turns its bool into the strings "true"
            // or "false".
            return Task.Run(() => Start(task.Id, false)).Result ? "true" : "false";
        }

        /// <summary>
        /// 发布一次，全部账号发布成功返回 true
        /// </summary>
        public bool Publish(int taskId)
        {
            // Blocks on AutoTaskService.GetList; an unknown id and a null result list both end in
            // false before any upload.
            var task = AutoTaskService.GetList().Result.Result?.FirstOrDefault(t => t.Id == taskId);
            if (task == null) return false;
            // A null TaskAccount is read as an empty list, which later makes the result false
            // without uploading anything.
            var names = JsonConvert.DeserializeObject<List<string>>(task.TaskAccount ?? "[]");
            string folder, topic = null, mentions = "";
            // PlatformType 0 takes folder, topic and mentions from SettingAuto; any other type
            // takes only the folder from SettingKsAuto, leaving topic null and mentions empty.
            if (task.PlatformType == 0)
            {
                var row = Db.SettingAuto.FirstOrDefault(c => c.Id == taskId);
                folder = row?.CustomVideoPath;
                topic = row?.TalkTag;
                if (!string.IsNullOrEmpty(row?.Mentions))
                {
                    // Each mention becomes "Name,Uid", joined by "|"; for example, entries A/1 and
                    // B/2 give "A,1|B,2".
                    mentions = string.Join("|", JsonConvert.DeserializeObject<List<MyDynamic>>(row.Mentions).Select(m => m.Name + "," + m.Uid));
                }
            }
            else
            {
                folder = Db.SettingKsAuto.FirstOrDefault(c => c.Id == taskId)?.IsCustomVideoPath;
            }
            if (string.IsNullOrEmpty(folder))
            {
                // Fallback folder: the directory of the first "VIDEO" entry whose VideoType is one
                // of the task's video type ids; with no such entry, folder stays null and is
                // passed on as null.
                var vlist = Db.SettingAutoVideoType.Where(c => c.TaskId == taskId).Select(c => c.Vid).ToList();
                var file = Db.SettingAutoVideoList.FirstOrDefault(c => vlist.Contains(c.VideoType) && c.Type == "VIDEO")?.FilePath;
                folder = file == null ? null : Path.GetDirectoryName(file);
            }
            // Starts true only when there is at least one account, then ANDs in each upload
            // result; one failure makes the whole result false, but every account is still tried.
            var ok = names.Count > 0;
            foreach (var name in names)
            {
                // An account name missing from Account or KSAccount leaves uid null, and the
                // upload still runs with it.
                var uid = task.PlatformType == 0 ? Db.Account.FirstOrDefault(c => c.username == name)?.uid : Db.KSAccount.FirstOrDefault(c => c.Name == name)?.uid;
                var upload = new DouYinVideoUpload { douYinUid = uid, douYin_Nickname = name, video_DefaultDir = folder, textTag = topic, mentions = mentions };
                var done = task.PlatformType == 0 ? upload.DouYinUpload(out string msg) : upload.KuaiShouUpload(out msg);
                var line = $"任务 {taskId} 账号 {name} 上传{(done ? "成功" : "失败")}：{msg}";
                // Log rows are only queued here; the single SaveChanges after the loop writes all
                // of them.
                Db.AutoLog.Add(new AutoLogEntity { TaskId = taskId, Time = DateTime.Now, Message = line });
                Log.LogWriter.WriteLog(line);
                ok &= done;
            }
            Db.SaveChanges();
            // LastExecuteTime is updated whether or not the uploads succeeded.
            task.LastExecuteTime = DateTime.Now;
            AutoTaskService.Save(task).Wait();
            return ok;
        }

        /// <summary>
        /// 任务的作业：没有时由 QuartzHelper.AddVideoJobAsync 安排，已有时恢复
        /// </summary>
        public static async Task<bool> StartJob(AutoTaskResponse task)
        {
            // An existing job is resumed rather than added again, so only the add path can report
            // failure.
            if (!QuartzHelper.IsJobExists(task.Id))
            {
                return await QuartzHelper.AddVideoJobAsync(task);
            }
            await QuartzHelper.ResumeJob(task.Id);
            return true;
        }

        /// <summary>
        /// 删除任务的作业
        /// </summary>
        public static async Task DeleteJob(int taskId)
        {
            var scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            // Rebuilds the job key from the task id: the name is JobNamePrefix plus the id, and
            // the group is JobGroupNamePrefix plus the id, both on the default scheduler.
            await scheduler.DeleteJob(new JobKey(QuartzHelper.JobNamePrefix + taskId, QuartzHelper.JobGroupNamePrefix + taskId));
        }

        /// <summary>
        /// 任务修改后：删除旧的作业，运行中的任务按新的执行时间重新安排
        /// </summary>
        public static async Task Reschedule(AutoTaskResponse task)
        {
            // Deleting first is needed so that EnsureScheduled's existence check finds no job and
            // adds one with the new CronEx.
            await DeleteJob(task.Id);
            await EnsureScheduled(task);
        }

        /// <summary>
        /// 运行中的任务没有作业时（程序重新启动后）安排；激活日的任务每次启动只执行一次，不再安排
        /// </summary>
        public static async Task EnsureScheduled(AutoTaskResponse task)
        {
            // Schedules only when the status text equals Running's Chinese name, CronEx is not
            // "ACTIVE", and no job exists; stopped or ACTIVE tasks are left unscheduled.
            if (task.Status == WorkerStatus.Running.GetCnName() && task.CronEx != "ACTIVE" && !QuartzHelper.IsJobExists(task.Id))
            {
                await QuartzHelper.AddVideoJobAsync(task);
            }
        }

        /// <summary>
        /// 启动：安排或恢复作业，状态写为运行中；setRow 时同时写任务设置的运行状态
        /// </summary>
        public static async Task<bool> Start(int taskId, bool setRow = true)
        {
            var task = (await AutoTaskService.GetList()).Result?.FirstOrDefault(t => t.Id == taskId);
            // Returns false without touching the status when the task is unknown or the job could
            // not be added.
            if (task == null || !await StartJob(task)) return false;
            return await SetStatus(task, WorkerStatus.Running, setRow);
        }

        /// <summary>
        /// 停止：暂停作业，状态写为已停止
        /// </summary>
        public static async Task<bool> Stop(int taskId, bool setRow = true)
        {
            var task = (await AutoTaskService.GetList()).Result?.FirstOrDefault(t => t.Id == taskId);
            // The job is paused before the task lookup is checked, so an unknown id still pauses
            // any job with that id but returns false.
            await QuartzHelper.PauseJob(taskId);
            return task != null && await SetStatus(task, WorkerStatus.Stoped, setRow);
        }

        /// <summary>
        /// Writes the status name onto the task, optionally updates the settings rows, then returns
        /// whether AutoTaskService saved the task.
        /// </summary>
        private static async Task<bool> SetStatus(AutoTaskResponse task, WorkerStatus status, bool setRow)
        {
            task.Status = status.GetCnName();
            if (setRow)
            {
                // Running maps to 运行中, and every other status (here Stoped) maps to 未运行.
                SetRowStatus(task.Id, status == WorkerStatus.Running ? AccQuartzStatus.运行中 : AccQuartzStatus.未运行);
            }
            return (await AutoTaskService.Save(task)).IsSuccess;
        }

        /// <summary>
        /// 任务设置（SettingAuto / SettingKsAuto）中的运行状态
        /// </summary>
        public static void SetRowStatus(int taskId, AccQuartzStatus status)
        {
            // The same id is looked up in both settings tables and whichever rows exist are
            // updated; SaveChanges runs even when neither table matched.
            var row = Db.SettingAuto.FirstOrDefault(c => c.Id == taskId);
            if (row != null) row.AccQuartzStatus = status.ToString();
            var ksRow = Db.SettingKsAuto.FirstOrDefault(c => c.Id == taskId);
            if (ksRow != null) ksRow.AccQuartzStatus = status.ToString();
            Db.SaveChanges();
        }
    }

    /// <summary>
    /// 任务模板（模板设置页）
    /// </summary>
    public class TemplateSet : BaseControls
    {
        public int Id { get; set; }
    }
}

namespace TikTokHelper.TaskEvents.Model
{
    /// <summary>
    /// 要结束的任务
    /// </summary>
    public class StoredTaskQueue
    {
        public int Id { get; set; }
    }
}

namespace TikTokHelper.V2.Parts.Users
{
    /// <summary>
    /// 任务运行信息页
    /// </summary>
    public class Work : BaseControls
    {
        public int TaskId { get; private set; }

        /// <summary>
        /// The only way to set TaskId, since its setter is private.
        /// </summary>
        public void setTaskId(int taskId)
        {
            TaskId = taskId;
        }
    }
}
