/*
 * 临时批处理：为每一项建立上下文，界面线程取数据，队列中处理，界面线程更新进度和状态，每项开始和结束时通知右下角任务窗口。
 */
using System;
using System.Threading;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.V2.Parts.NotificationPanel;

namespace TikTokHelper.Utils
{
    public static partial class TemporaryUtil
    {
        /// <summary>
        /// 批处理
        /// </summary>
        /// <param name="uiTask">界面线程：按 index 填写 Key/Value，返回 false 时没有这一项（已取完或已停止）</param>
        /// <param name="work">队列中处理一项</param>
        /// <param name="progress">一项处理完后（界面线程）</param>
        /// <param name="status">一项开始处理时（界面线程）</param>
        /// <param name="count">项数，每项开始前才取数据；isThreads 为 true 时为线程数，项先取到 uiTask 返回 false 为止</param>
        public static QueueManager TaskWork(Func<TaskContext, bool> uiTask, Action<TaskContext> work, Action<TaskContext> progress, Action<TaskContext> status, int count, bool isThreads = false)
        {
            // Captures the caller's SynchronizationContext so that uiTask, status and progress run
            // on that thread while work runs in the queue. post queues an action without waiting
            // and send blocks until it is done. With no context, both run the action inline.
            var ui = SynchronizationContext.Current;
            Action<Action> post = a => { if (ui != null) ui.Post(_ => a(), null); else a(); };
            Action<Action> send = a => { if (ui != null) ui.Send(_ => a(), null); else a(); };
            // One worker handles items in order; in thread mode, count sets how many items run at
            // once.
            var manager = new QueueManager(isThreads ? count : 1);
            manager.Start();
            for (int i = 0; isThreads || i < count; i++)
            {
                var ctx = new TaskContext { index = i };
                var notice = new WindowLogstFacade();
                // Thread mode fills every context up front on the calling thread and stops at the
                // first false, so uiTask decides the number of items.
                if (isThreads && !uiTask(ctx)) break;
                manager.AddTask(() =>
                {
                    bool go = true;
                    // Sequential mode fetches each item only when its turn comes and blocks the
                    // worker until the UI thread has filled the context. A false result skips
                    // status and work.
                    if (!isThreads) send(() => go = uiTask(ctx));
                    if (!go) return;
                    post(() => status(ctx));
                    // The notice name is the text after the last slash or backslash: Key
                    // "D:\v\a.mp4" gives "a.mp4", and with no Key, index 0 gives "1".
                    notice.Name = ctx.ToString().Substring(ctx.ToString().LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    post(notice.VideoCutStart);
                    work(ctx);
                }, done => post(() => { notice.VideoCutEnd(); progress(ctx); }));
            }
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
