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
                var upload = new TKSDK.DouYinVideoUpload
                {
                    douYinUid = taskInfo.TaskAccount,
                    video_DefaultDir = taskInfo.VideoPath,
                    textTag = taskInfo.VideoTopic,
                    challengeId = taskInfo.ChanllengeId,
                    poiId = taskInfo.PoiId,
                    poiName = taskInfo.PoiName,
                    videoLink = taskInfo.VideoLink,
                    anchorType = taskInfo.VideoLinkType,
                    mentions = taskInfo.AtData,
                };
                // 平台类型 0 为抖音，其他为快手
                var ok = taskInfo.PlatformType == 0 ? upload.DouYinUpload(out string uploadMsg) : upload.KuaiShouUpload(out uploadMsg);
                Log.LogWriter.WriteLog($"任务 {taskInfo.Id} 上传{(ok ? "成功" : "失败")}：{uploadMsg}");
            }
            return Task.CompletedTask;
        }
    }
}
