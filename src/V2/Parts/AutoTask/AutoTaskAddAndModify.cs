/*
 * 添加/修改自动任务的窗口（内容待补充）。
 */
using System.Drawing;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public class AutoTaskAddAndModify : BaseModalForm
    {
        /// <summary>
        /// 修改的任务ID，添加时为0
        /// </summary>
        public int TaskId { get; }

        public int PlatformType { get; }

        public AutoTaskAddAndModify()
        {
            this.Name = "AutoTaskAddAndModify";
            this.Size = new Size(800, 600);
            this.FormTitle = "添加任务";
        }

        public AutoTaskAddAndModify(int taskId, int platForm) : this()
        {
            TaskId = taskId;
            PlatformType = platForm;
            this.FormTitle = "修改任务";
        }
    }
}
