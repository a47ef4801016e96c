/*
 * 窗口自己的定时任务：按 cron 表达式在 Quartz 默认调度器上执行一个回调。
 * 每个 TimingTaskContext 有自己的任务名，定时任务在组 "Timing"，矩阵轮发任务在组 "Matrix"。
 */
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace TikTokHelper.V2.V2Common
{
    public partial class QuartzHelper
    {
        /// <summary>
        /// 执行登记在任务名下的回调
        /// </summary>
        [DisallowConcurrentExecution]
        public class CallbackJob : IJob
        {
            /// <summary>
            /// Quartz creates a new job instance for each firing, so callbacks are kept in this
            /// static map keyed by JobKey. Entries must be added before scheduling and removed with
            /// the job.
            /// </summary>
            internal static readonly ConcurrentDictionary<JobKey, Action<IJobExecutionContext>> Callbacks = new ConcurrentDictionary<JobKey, Action<IJobExecutionContext>>();

            /// <summary>
            /// DisallowConcurrentExecution keeps a firing of the same JobKey from starting while
            /// the previous one is still running.
            /// </summary>
            public Task Execute(IJobExecutionContext context)
            {
                // A firing whose key has no callback (for example, after removal) does nothing.
                // The callback runs synchronously on a Quartz worker thread.
                if (Callbacks.TryGetValue(context.JobDetail.Key, out var callback))
                {
                    callback(context);
                }
                return Task.CompletedTask;
            }
        }
    }

    public class TimingTaskContext
    {
        private readonly string name;

        public TimingTaskContext(string name)
        {
            this.name = name;
        }

        private static IScheduler Scheduler
        {
            get
            {
                // Each access goes through a new factory and blocks until the scheduler is
                // obtained and started, so scheduling and deleting always act on a running
                // scheduler.
                var scheduler = new StdSchedulerFactory().GetScheduler().Result;
                scheduler.Start().Wait();
                return scheduler;
            }
        }

        /// <summary>
        /// 定时任务的键
        /// </summary>
        public JobKey TimingKey => new JobKey(name, "Timing");

        /// <summary>
        /// 按 cron 表达式执行 action
        /// </summary>
        public DateTimeOffset AddTimingTask(string cron, Action<IJobExecutionContext> action)
        {
            // Registered before scheduling so the first firing finds it. Calling again with the
            // same name replaces the stored callback even if scheduling then fails.
            QuartzHelper.CallbackJob.Callbacks[TimingKey] = action;
            var job = JobBuilder.Create<QuartzHelper.CallbackJob>().WithIdentity(TimingKey).Build();
            // The cron text is not checked here; QuartzHelper.BuilderCron validates it. Quartz
            // refuses to schedule a job whose key already exists, so RemoveTimingTask must run
            // before re-adding the same name.
            var trigger = TriggerBuilder.Create().WithIdentity(name, "Timing").WithCronSchedule(cron).Build();
            // Blocks until scheduled and returns the first fire time.
            return Scheduler.ScheduleJob(job, trigger).Result;
        }

        public void RemoveTimingTask()
        {
            Remove(TimingKey);
        }

        public void RemoveMatrixTask()
        {
            // Removes the job with the same name in group "Matrix"; this class only removes such
            // jobs and never adds one.
            Remove(new JobKey(name, "Matrix"));
        }

        private static void Remove(JobKey key)
        {
            // The callback goes first, so a firing between the two steps finds nothing to run.
            // Removing a key that was never scheduled has no effect.
            QuartzHelper.CallbackJob.Callbacks.TryRemove(key, out _);
            Scheduler.DeleteJob(key).Wait();
        }
    }
}
