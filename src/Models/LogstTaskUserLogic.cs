/*
 * 任务日志：正在运行的发布/下载任务记录，通知窗口打开时据此恢复列表。
 */
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.V2.Forms.NotificationPanel.Enum;

namespace TikTokHelper.Models
{
    public class LogstTaskUser
    {
        public int Id { get; set; }
        public LogTypeEnums LogType { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool State { get; set; }
        public string Msg { get; set; }
    }

    public static class LogstTaskUserLogic
    {
        /// <summary>
        /// Process-wide list guarded by lock(tasks). This class only appends to it; nothing here
        /// removes entries.
        /// </summary>
        private static readonly List<LogstTaskUser> tasks = new List<LogstTaskUser>();

        /// <summary>
        /// 记录一个任务，Id 为 0 时自动编号
        /// </summary>
        public static LogstTaskUser Add(LogstTaskUser task)
        {
            lock (tasks)
            {
                // The next number is the highest existing Id plus one, so Ids 1, 2 and 7 give 8. A
                // task that arrives with a nonzero Id keeps it even if that Id is already in use.
                if (task.Id == 0) task.Id = tasks.Count == 0 ? 1 : tasks.Max(t => t.Id) + 1;
                tasks.Add(task);
            }
            // Returns the same object that was passed in, now with its Id set.
            return task;
        }

        /// <summary>
        /// 正在运行的任务
        /// </summary>
        public static List<LogstTaskUser> GetRuningTask()
        {
            // Returns a copy taken under the lock, safe to loop over while tasks are added.
            lock (tasks) return tasks.ToList();
        }
    }
}
