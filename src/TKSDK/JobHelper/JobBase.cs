/*
 * 队列中的一个任务：一个动作（可限定秒数）或一个未启动的 Task，由 QueueManager 的工作线程执行。
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using TikTokHelper.TKSDK.JobHelper.Delegate;

namespace TikTokHelper.TKSDK.JobHelper
{
    public class JobBase
    {
        private readonly Task task;

        /// <param name="work">任务内容</param>
        /// <param name="timeoutSecond">最长等待秒数，0 为不限</param>
        public JobBase(Action work, int timeoutSecond = 0)
        {
            task = new Task(work);
            TimeoutSecond = timeoutSecond;
        }

        /// <param name="task">未启动的 Task，由队列启动</param>
        public JobBase(Task task)
        {
            this.task = task;
        }

        public int TimeoutSecond { get; }

        public JobStates State { get; private set; } = JobStates.Wait;

        /// <summary>
        /// 超时未完成
        /// </summary>
        public bool TimedOut { get; private set; }

        /// <summary>
        /// 任务抛出的异常
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// 任务结束后的回调
        /// </summary>
        internal Action<QueueTaskEventArgs> Completed { get; set; }

        /// <summary>
        /// 启动并等待任务结束、超时或取消
        /// </summary>
        internal void Execute(CancellationToken token)
        {
            State = JobStates.Run;
            try
            {
                task.Start();
                TimedOut = !task.Wait(TimeoutSecond > 0 ? TimeoutSecond * 1000 : Timeout.Infinite, token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (AggregateException e)
            {
                Error = e.InnerException;
            }
            State = JobStates.Stop;
        }
    }
}
