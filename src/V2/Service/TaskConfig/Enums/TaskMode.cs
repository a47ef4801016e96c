/*
 * 计划任务的类型，中文名（Description）用作作业名称前缀。
 */
using System.ComponentModel;

namespace TikTokHelper.V2.Service.TaskConfig.Enums
{
    public enum TaskMode
    {
        /// <summary>
        /// The only member, so its underlying value is 0.
        /// </summary>
        [Description("自动任务")]
        AutoTask
    }
}
