/*
 * The job class Quartz instantiates when an upload task's trigger fires;
 * DisallowConcurrentExecution keeps two runs of the same job key from overlapping.
 */
using Quartz;
using System;
using System.Threading.Tasks;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.Tasks;

namespace TikTokHelper.V2.V2Common
{
    [DisallowConcurrentExecution]
    public class VideUploadJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            // 触发器带来的任务信息，记下本次和下次执行时间后，任务的每个账号各发布一个视频
            if (context.MergedJobDataMap.Get("taskInfo") is AutoTaskResponse taskInfo)
            {
                taskInfo.LastExecuteTime = DateTime.Now;
                taskInfo.NextExecuteTime = context.NextFireTimeUtc?.LocalDateTime;
                Log.LogWriter.WriteLog($"任务 {taskInfo.Id} {taskInfo.Name} 开始上传");
                new ParDouYinWork().Publish(taskInfo.Id);
            }
            return Task.CompletedTask;
        }
    }
}
