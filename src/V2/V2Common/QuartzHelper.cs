/*
 * Manages the Quartz.NET jobs that run video upload tasks, one job per task id. Every method
 * builds its keys from the task id and the three prefixes: task 7 uses job "JobName_7" and trigger
 * "JobTigger_7", both in group "JobGroup_7". The keys must be built the same way everywhere or
 * lookups miss. Each method creates a fresh StdSchedulerFactory, which with default settings
 * returns the scheduler already registered under its name, so all methods act on one shared
 * scheduler.
 */
using Quartz;
using Quartz.Impl;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.V2Common
{

    /// <summary>
    /// 内部调用
    /// </summary>
    public partial class QuartzHelper
    {
        /// <summary>
        /// 任务名称(前缀)
        /// </summary>
        public const string JobNamePrefix = "JobName_";
        public const string JobGroupNamePrefix = "JobGroup_";
        public const string JobTiggerNamePrefix = "JobTigger_";

        #region 私有
        /// <summary>
        /// 清理任务
        /// </summary>
        /// <param name="jobName"></param>
        /// <param name="tiggerName"></param>
        /// <param name="gropName"></param>
        public static void ClearJobTrigger(string jobName, string tiggerName, string gropName)
        {
            // Each of the three names gets its own prefix and the group is shared by both keys;
            // passing the same task id for all three reaches the keys that AddVideoJobAsync
            // creates.
            var name = JobNamePrefix + jobName;
            var tigger = JobTiggerNamePrefix + tiggerName;
            var gName = JobGroupNamePrefix + gropName;

            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();
            //停止触发器信息
            var triggerKey = new TriggerKey(tigger, gName);
            // Pausing rather than deleting leaves both keys stored, so IsJobExists still returns
            // true and ResumeJob can restart them.
            if (_scheduler.CheckExists(triggerKey).Result)
            {
                _scheduler.PauseTrigger(triggerKey);
            }
            //停止任务调度
            var jobKey = new JobKey(name, gName);
            if (_scheduler.CheckExists(jobKey).Result)
            {
                _scheduler.PauseJob(jobKey);
            }
        }

        public static bool IsJobPaused(int taskId)
        {
            var name = JobNamePrefix + taskId;
            var gName = JobGroupNamePrefix + taskId;
            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();

            var jobKey = new JobKey(name, gName);
            // Paused when one of the stored job's triggers is paused.
            foreach (var trigger in _scheduler.GetTriggersOfJob(jobKey).Result)
            {
                if (_scheduler.GetTriggerState(trigger.Key).Result == TriggerState.Paused)
                    return true;
            }
            return false;
        }

        public static bool IsJobExists(int taskId)
        {
            var name = QuartzHelper.JobNamePrefix + taskId;
            var gName = QuartzHelper.JobGroupNamePrefix + taskId;
            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();

            var jobKey = new JobKey(name, gName);

            // True for a stored job whether its triggers are paused or waiting.
            var current = _scheduler.CheckExists(jobKey).Result;
            return current;
        }

        public async static Task<bool> IsJobRunning(int taskId)
        {
            var name = QuartzHelper.JobNamePrefix + taskId;
            var gName = QuartzHelper.JobGroupNamePrefix + taskId;
            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();

            var jobKey = new JobKey(name, gName);

            // With no stored job, or a job without triggers, the list is empty and the method
            // returns false.
            var current = await _scheduler.GetTriggersOfJob(jobKey);
            foreach (var trigger in current)
            {
                var result = await _scheduler.GetTriggerState(trigger.Key);

                // Normal means the trigger is waiting to fire; a paused trigger reports Paused and
                // is not counted.
                if (result.Equals(TriggerState.Normal))
                    return true;

            }

            return false;
        }
        /// <summary>
        /// 视频上传任务（内部会判断同类型任务存在则直接替换）
        /// 
        /// 当前仅供一个任务使用，如果是多个任务，必须注册到schedulerFactory中，或者使用任务组
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public async static Task<bool> AddVideoJobAsync(AutoTaskResponse taskInfo)
        {
            // The global AutoPublishRun setting gates scheduling; when it is off, the user is told
            // through a box with no owner and nothing is stored.
            if (!ConfigHelper.GetConfig().AutoPublishRun)
            {
                MessageHelper.ShowMessage(null, "请设置了“允许自动运行”后再重新开启任务！");
                return false;
            }

            var name = JobNamePrefix + taskInfo.Id;
            var tigger = JobTiggerNamePrefix + taskInfo.Id;
            var gName = JobGroupNamePrefix + taskInfo.Id;

            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;

            // BuilderCron turns the task's RepeatPlan into the cron expression used both as the
            // schedule and as the trigger's "cron" data entry.
            var cron = BuilderCron(taskInfo.RepeatPlan);
            var jobDetail = JobBuilder.Create<VideUploadJob>()
            .WithIdentity(name, gName).Build();

            JobDataMap map = new JobDataMap();
            map.Add("taskInfo", taskInfo);

            // The trigger shares the job's group and stores the cron text in its own data map,
            // where a running job can read it through the merged job data.
            var jobTrigger = TriggerBuilder.Create()
                .WithIdentity(tigger, gName)
                 .UsingJobData(map)
                 .UsingJobData("cron", cron)
                 .WithCronSchedule(cron)
                .Build();
            // A job still stored under the same key, such as a paused one, is replaced.
            await _scheduler.DeleteJob(jobDetail.Key);
            // ScheduleJob stores the job and trigger together and returns the trigger's first fire
            // time.
            var result = await _scheduler.ScheduleJob(jobDetail, jobTrigger);
            // The scheduler is started, and success reported, only when that first fire time is
            // not already in the past.
            if (result >= DateTimeOffset.Now)
            {
                _scheduler.Start();
                return true;
            }
            return false;
        }

        public async static Task<bool> AddTestJob(AutoTaskResponse taskInfo)
        {

            var name = JobNamePrefix + taskInfo.Id;
            var tigger = JobTiggerNamePrefix + taskInfo.Id;
            var gName = JobGroupNamePrefix + taskInfo.Id;

            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            // Unlike AddVideoJobAsync, this starts the scheduler before scheduling and skips the
            // AutoPublishRun check, so the job is live as soon as it is stored.
            _scheduler.Start();

            var cron = BuilderCron(taskInfo.RepeatPlan);

            var jobDetail = JobBuilder.Create<VideUploadJob>()
            .WithIdentity(name, gName).Build();

            JobDataMap map = new JobDataMap();
            map.Add("taskInfo", taskInfo);

            var jobTrigger = TriggerBuilder.Create()
                .WithIdentity(tigger, gName)
                 .UsingJobData(map)
                 .UsingJobData("cron", cron)
                 .WithCronSchedule(cron)
                .Build();
            var result = await _scheduler.ScheduleJob(jobDetail, jobTrigger);
            // Success means only that the first fire time lies at or after now.
            if (result >= DateTimeOffset.Now)
                return true;
            return false;
        }

        public static async Task PauseJob(int taskId)
        {
            var name = JobNamePrefix + taskId;
            var gName = JobGroupNamePrefix + taskId;
            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();
            //停止任务调度
            var jobKey = new JobKey(name, gName);
            // A missing key is ignored, so pausing an unscheduled task does nothing and raises no
            // error; PauseJob pauses every trigger of the job.
            if (_scheduler.CheckExists(jobKey).Result)
            {
                await _scheduler.PauseJob(jobKey);
            }
        }

        public static async Task ResumeJob(int taskId)
        {
            var name = JobNamePrefix + taskId;
            var gName = JobGroupNamePrefix + taskId;
            var schedulerFactory = new StdSchedulerFactory();
            var _scheduler = schedulerFactory.GetScheduler().Result;
            _scheduler.Start();

            //恢复任务调度
            var jobKey = new JobKey(name, gName);
            if (_scheduler.CheckExists(jobKey).Result)
            {
                // ResumeJob returns the job's paused triggers to waiting; fire times missed while
                // paused are handled by each trigger's misfire rule.
                await _scheduler.ResumeJob(jobKey);
            }
        }

        #endregion
    }
}
