/*
 * Event arguments that carry one JobBase job to subscribers; the job is set by the constructor and
 * cannot be replaced afterwards.
 */
using System;

namespace TikTokHelper.TKSDK.JobHelper.Delegate
{
    /// <summary>
    /// 任务添加处理类
    /// </summary>
    public class QueueTaskEventArgs : EventArgs
    {
        public QueueTaskEventArgs(JobBase job)
        {
            Job = job;
        }
        /// <summary>
        /// 任务Job
        /// </summary>
        public JobBase Job { get; private set; }
    }
}
