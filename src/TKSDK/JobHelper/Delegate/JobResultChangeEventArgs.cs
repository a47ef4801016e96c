using System;

namespace TikTokHelper.TKSDK.JobHelper.Delegate
{
    /// <summary>
    /// 任务执行进度通知事件
    /// </summary>
    public class JobResultChangeEventArgs<T> : EventArgs
    {
        /// <summary>
        /// 当前任务进度
        /// </summary>
        public T JobResult { get; set; }
    }
}
