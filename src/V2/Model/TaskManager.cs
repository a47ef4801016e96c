/*
 * 账号卡片的后台任务队列：按加入顺序一个接一个执行，开始和结束时通知右下角任务窗口；账号分类名称与素材文件计数。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TikTokHelper.V2.Forms.NotificationPanel.Enum;
using TikTokHelper.V2.Utils;

namespace TikTokHelper.V2.Model
{
    public static class TaskManager
    {
        /// <summary>
        /// Guards last, lastId and TaskNames so that concurrent enqueues join the chain in one
        /// fixed order.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// Tail of the chain. It starts completed, so the first task runs at once.
        /// </summary>
        private static Task last = Task.CompletedTask;
        /// <summary>
        /// Increases by one per enqueue, starting at 1. It pairs each start notification with its
        /// finish notification.
        /// </summary>
        private static int lastId;

        /// <summary>
        /// 已加入（含执行完）的任务名称
        /// </summary>
        public static List<string> TaskNames { get; } = new List<string>();

        /// <summary>
        /// 加入队列，前面的任务执行完后执行；返回这个任务
        /// </summary>
        public static Task EnqueueImmediateTask(string name, Func<Task> work)
        {
            lock (locker)
            {
                // Names are only ever added, so the list keeps growing with every enqueue.
                TaskNames.Add(name);
                int id = ++lastId;
                // Captured on the enqueuing thread. On a WinForms UI thread it is that thread's
                // context; elsewhere it may be null, and notifications then run on the worker
                // thread.
                var ui = SynchronizationContext.Current;
                // The default ContinueWith runs Run even when the previous link faulted, so one
                // failure does not stop the queue. Unwrap waits for the async Run itself. The task
                // returned and stored in last is the OnlyOnFaulted logging continuation.
                last = last.ContinueWith(t => Run(id, name, work, ui)).Unwrap().ContinueWith(t => AppLogHelper.ErrorWithNoWrite(name + "：" + t.Exception?.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
                return last;
            }
        }

        /// <summary>
        /// 执行任务；开始和结束的通知交给加入任务的界面线程
        /// </summary>
        private static async Task Run(int id, string name, Func<Task> work, SynchronizationContext ui)
        {
            // post queues an action on the captured context without waiting for it, or runs it
            // inline when there is no context.
            Action<Action> post = a => { if (ui != null) ui.Post(_ => a(), null); else a(); };
            post(() => EventHelper.Dispatch(EventType.StartBackTask, id, name));
            try
            {
                await work();
            }
            finally
            {
                // Posted in finally, so the finish notice is sent whether work completes or
                // throws. The exception still travels on to the logging continuation.
                post(() => EventHelper.Dispatch(EventType.FinishBackTask, id));
            }
        }

        /// <summary>
        /// Wraps the Action in Task.Run, so it runs on the thread pool but still in queue order.
        /// </summary>
        public static Task EnqueueImmediateTask(string name, Action work) => EnqueueImmediateTask(name, () => Task.Run(work));
    }

    public static class CommonFunction
    {
        /// <summary>
        /// 分类编号对应的名称
        /// </summary>
        public static string ToChineseString(int category)
        {
            var item = JsonDb.CategoryDb.FirstOrDefault(c => c.ID == category);
            // Unknown IDs give '分类' followed by the number; for example, 7 gives 分类7.
            return item != null ? item.CName : "分类" + category;
        }

        /// <summary>
        /// 文件夹（含子文件夹）里的视频文件数
        /// </summary>
        public static int GetFileCounts(string folder) =>
            Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories).Count(f => new[] { ".mp4", ".mov", ".avi", ".flv", ".mkv" }.Contains(Path.GetExtension(f).ToLowerInvariant()));
    }
}
