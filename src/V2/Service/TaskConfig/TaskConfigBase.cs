/*
 * 一个计划任务的作业与触发器，交给 Quartz 调度。
 */
using Quartz;

namespace TikTokHelper.V2.Service.TaskConfig
{
    /// <summary>
    /// Pairs a Quartz job with the trigger that fires it. Both are null until assigned.
    /// </summary>
    public class TaskConfigBase
    {
        public IJobDetail JobDetail { get; set; }

        public ITrigger Trigger { get; set; }
    }
}
