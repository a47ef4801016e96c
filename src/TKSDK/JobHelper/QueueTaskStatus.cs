namespace TikTokHelper.TKSDK.JobHelper
{
    /// <summary>
    /// 队列运行状态，stop 后工作线程不再取任务
    /// </summary>
    public enum QueueTaskStatus
    {
        run,
        stop
    }
}
