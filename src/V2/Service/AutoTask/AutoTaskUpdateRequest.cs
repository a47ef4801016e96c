/*
 * 修改自动任务（状态、执行时间等）的请求。
 */
using System;

namespace TikTokHelper.V2.Service.AutoTask
{
    public class AutoTaskUpdateRequest
    {
        /// <summary>
        /// The stored task is not looked up by this value; UpdateStatus finds it by Id.
        /// </summary>
        public int TaskId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int TaskMode { get; set; }
        public int PlatformType { get; set; }
        public string Status { get; set; }
        public int AccountGroupId { get; set; }
        public string AccountGroupName { get; set; }
        public string CronEx { get; set; }
        public string CronExText { get; set; }
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// Copied as-is by UpdateStatus, so null clears any end time on the stored task.
        /// </summary>
        public DateTime? EndTime { get; set; }
    }
}
