/*
 * 临时批处理：为每一项建立上下文，界面线程取数据，队列中处理，界面线程更新进度和状态。
 */
using System;
using System.Threading;
using TikTokHelper.TKSDK.JobHelper;

namespace TikTokHelper.Utils
{
    public static partial class TemporaryUtil
    {
        /// <summary>
        /// 批处理
        /// </summary>
        /// <param name="uiTask">界面线程：按 index 填写 Key/Value，没有数据时返回 false</param>
        /// <param name="work">队列中处理一项</param>
        /// <param name="progress">一项处理完后（界面线程）</param>
        /// <param name="status">一项开始处理时（界面线程）</param>
        /// <param name="count">项数；isThreads 为 true 时为线程数，项取到 uiTask 返回 false 为止</param>
        public static QueueManager TaskWork(Func<TaskContext, bool> uiTask, Action<TaskContext> work, Action<TaskContext> progress, Action<TaskContext> status, int count, bool isThreads = false)
        {
            var ui = SynchronizationContext.Current;
            Action<Action> post = a => { if (ui != null) ui.Post(_ => a(), null); else a(); };
            var manager = new QueueManager(isThreads ? count : 1);
            for (int i = 0; isThreads || i < count; i++)
            {
                var ctx = new TaskContext { index = i };
                if (!uiTask(ctx)) break;
                manager.AddTask(() =>
                {
                    post(() => status(ctx));
                    work(ctx);
                }, done => post(() => progress(ctx)));
            }
            manager.Start();
            return manager;
        }
    }

    /// <summary>
    /// 批处理中一项的数据
    /// </summary>
    public class TaskContext
    {
        public string Key;
        public long Value;
        public int index;

        public static implicit operator int(TaskContext ctx) => ctx.index;

        public override string ToString() => Key ?? (index + 1).ToString();
    }
}
