/*
 * 账号卡片的后台任务队列：按加入顺序一个接一个执行；账号分类名称与素材文件计数。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace TikTokHelper.V2.Model
{
    public static class TaskManager
    {
        private static readonly object locker = new object();
        private static Task last = Task.CompletedTask;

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
                TaskNames.Add(name);
                last = last.ContinueWith(t => work()).Unwrap().ContinueWith(t => AppLogHelper.ErrorWithNoWrite(name + "：" + t.Exception?.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
                return last;
            }
        }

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
            return item != null ? item.CName : "分类" + category;
        }

        /// <summary>
        /// 文件夹（含子文件夹）里的视频文件数
        /// </summary>
        public static int GetFileCounts(string folder) =>
            Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories).Count(f => new[] { ".mp4", ".mov", ".avi", ".flv", ".mkv" }.Contains(Path.GetExtension(f).ToLowerInvariant()));
    }
}
