/*
 * 添加/修改抖音任务的窗口：即任务设置窗口 TaskSetForm，按任务编号打开。
 */
using TikTokHelper.V2.Forms.TaskForms;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public class AutoTaskAddAndModify : TaskSetForm
    {
        /// <summary>
        /// 修改的任务ID，添加时为0
        /// </summary>
        public int TaskId => AutoTaskId;

        public int PlatformType { get; }

        public AutoTaskAddAndModify()
        {
        }

        public AutoTaskAddAndModify(int taskId, int platForm) : this()
        {
            // The base form's AutoTaskId is set, and TaskId reads it back; 0 means a new task.
            AutoTaskId = taskId;
            // The platform is stored exactly as passed in.
            PlatformType = platForm;
        }
    }
}
