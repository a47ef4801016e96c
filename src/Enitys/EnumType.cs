/*
 * 公用枚举，中文名写在 Description 上。
 */
using System.ComponentModel;

namespace TikTokHelper.Enitys
{
    public static class EnumType
    {
        /// <summary>
        /// 任务运行状态
        /// </summary>
        public enum WorkerStatus
        {
            [Description("运行中")]
            Running,
            [Description("已停止")]
            Stoped,
            [Description("运行异常")]
            Error
        }
    }
}
