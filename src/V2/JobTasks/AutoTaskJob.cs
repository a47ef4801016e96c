/*
 * 自动任务的计划作业。作业数据里带着任务管理页的日志框；任务自己的作业带着任务编号，触发时发布一次。
 */
using Quartz;
using System.Threading.Tasks;
using TikTokHelper.V2.Parts.Tasks;

namespace TikTokHelper.V2.JobTasks
{
    [DisallowConcurrentExecution]
    public class AutoTaskJob : IJob
    {
        public const string LogBoxKey = "LogBox";

        /// <summary>
        /// 任务的作业（带任务编号）发布一次；任务管理页的轮询作业不做事
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            if (context.MergedJobDataMap.ContainsKey(TaskJobs.TaskIdKey))
            {
                new ParDouYinWork().Publish(context.MergedJobDataMap.GetInt(TaskJobs.TaskIdKey));
            }
            return Task.CompletedTask;
        }
    }
}
