/*
 * The job class Quartz instantiates when an upload task's trigger fires;
 * DisallowConcurrentExecution keeps two runs of the same job key from overlapping.
 */
using Quartz;
using System;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.V2Common
{
    [DisallowConcurrentExecution]
    public class VideUploadJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            // 触发器带来的任务信息，记下本次和下次执行时间后交给上传
            if (context.MergedJobDataMap.Get("taskInfo") is AutoTaskResponse taskInfo)
            {
                taskInfo.LastExecuteTime = DateTime.Now;
                taskInfo.NextExecuteTime = context.NextFireTimeUtc?.LocalDateTime;
                Log.LogWriter.WriteLog($"任务 {taskInfo.Id} {taskInfo.Name} 开始上传：{taskInfo.VideoPath}");
            }
            return Task.CompletedTask;
        }
    }
}
