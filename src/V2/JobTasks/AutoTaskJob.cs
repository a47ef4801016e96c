/*
 * 自动任务的计划作业。作业数据里带着任务管理页的日志框。
 */
using Quartz;
using System.Threading.Tasks;

namespace TikTokHelper.V2.JobTasks
{
    [DisallowConcurrentExecution]
    public class AutoTaskJob : IJob
    {
        public const string LogBoxKey = "LogBox";

        /// <summary>
        /// 任务的执行（发布等）尚未补充，触发时不做任何事
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            return Task.CompletedTask;
        }
    }
}
