/*
 * 任务管理页的任务卡片列表：每个任务一张 TaskTemplate 卡片，双击卡片修改任务；
 * 以及卡片调用的刷新、停止、删除。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.TaskEvents.Model;
using TikTokHelper.V2.Extends;
using TikTokHelper.V2.Forms.TaskForms;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.Service.AutoTask;
using static TikTokHelper.Enitys.EnumType;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class TaskIndex
    {
        /// <summary>
        /// 最近打开的添加/修改任务窗口
        /// </summary>
        private Form AccountForm;

        /// <summary>
        /// 首页的任务区（卡片显示“上传信息/运行信息”按钮）；任务管理页为 false
        /// </summary>
        public bool PageIndexTask { get; set; }

        /// <summary>
        /// 首页任务区所在的页面（仅 PageIndexTask 时设置）
        /// </summary>
        internal TaskPageHost parentObject;
        internal TaskPageHost _taskSet;

        /// <summary>
        /// 清空任务列表，每个任务显示一张卡片；运行中而没有作业的任务（如程序重新启动后）重新安排作业
        /// </summary>
        public void InitTask(List<AutoTaskResponse> list)
        {
            flowLayoutPanelTaskList.SuspendLayout();
            // Disposing a control removes it from the panel, so index 0 always points to the next
            // card until the panel is empty.
            while (flowLayoutPanelTaskList.Controls.Count > 0)
            {
                flowLayoutPanelTaskList.Controls[0].Dispose();
            }
            // IndexNum is the card's position starting at 1, e.g. the third task shows 3.
            var index = 0;
            foreach (var t in list)
            {
                // An empty TaskAccount parses as an empty array, a missing last run shows as empty
                // text, and only a status equal to Running's Chinese name shows as running. The
                // cycle text is the label plus the raw cron, e.g. "今天  0 0 0 * * ?".
                var card = new TaskTemplate
                {
                    Name = "task" + t.Id,
                    Id = t.Id,
                    PlatformType = t.PlatformType,
                    ParentObjec = this,
                    IndexNum = ++index,
                    TaskName = t.Name,
                    TaskCycleType = CycleSelect_Day.CycleText(t.CronEx) + "  " + t.CronEx,
                    AccountList = JArray.Parse(string.IsNullOrEmpty(t.TaskAccount) ? "[]" : t.TaskAccount),
                    LastUpload = t.LastExecuteTime?.ToString("yyyy-MM-dd HH:mm") ?? "",
                    AccStatus = t.Status == WorkerStatus.Running.GetCnName() ? AccQuartzStatus.运行中 : AccQuartzStatus.未运行
                };
                // Wired before the card is added, covering the children the card already has.
                WireEdit(card, t);
                flowLayoutPanelTaskList.Controls.Add(card);
                card.PerformLayout();
                // Started on the thread pool and not awaited, so the list appears without waiting
                // for scheduling.
                Task.Run(() => ParDouYinWork.EnsureScheduled(t));
            }
            flowLayoutPanelTaskList.ResumeLayout();
        }

        /// <summary>
        /// 双击卡片修改任务：抖音任务用 TaskSetForm，快手任务用 KSTaskSetForm
        /// </summary>
        private void WireEdit(Control ctrl, AutoTaskResponse t)
        {
            // Recurses through every child so a double-click anywhere on the card opens the
            // editor; children added later are not wired.
            ctrl.DoubleClick += (s, e) => EditTask(t.Id, t.PlatformType);
            foreach (Control c in ctrl.Controls)
            {
                WireEdit(c, t);
            }
        }

        internal void EditTask(int taskId, int platForm)
        {
            // Platform 0 uses the shared edit form; any other platform opens the Kuaishou form
            // modally.
            if (platForm == 0)
            {
                ShowEditForm(taskId, platForm);
                return;
            }
            new KSTaskSetForm { AutoTaskId = taskId }.ShowDialog();
            // The page may have been closed while the dialog was open, so the list is refreshed
            // only while its handle still exists.
            if (this.IsHandleCreated)
            {
                GvDataBind();
            }
        }

        /// <summary>
        /// 重新读取任务列表
        /// </summary>
        public void getIndexTack()
        {
            GvDataBind();
        }

        /// <summary>
        /// 结束任务：暂停任务的作业，状态写为已停止
        /// </summary>
        public void EndTask(StoredTaskQueue queue, bool single)
        {
            // Blocks the calling thread until the job is stopped.
            ParDouYinWork.Stop(queue.Id, false).Wait();
        }

        /// <summary>
        /// 卡片删除任务后：移除卡片，删除任务的作业和任务列表中的一行
        /// </summary>
        public async void RemoveForm(TaskTemplate card)
        {
            // The id is read before Dispose, because the card is not used afterwards.
            var id = card.Id;
            card.Dispose();
            // The job is removed before the task row. Because the method is async void, callers
            // cannot await it or catch its errors.
            await ParDouYinWork.DeleteJob(id);
            var response = await AutoTaskService.Delete(id);
            // The result is logged either way, and the list is rebound even when deletion fails.
            log_TaskBox.AddLog(response.IsSuccess ? $"任务{id}删除任务成功！" : $"任务{id}删除任务失败！");
            GvDataBind();
        }
    }

    /// <summary>
    /// 首页任务区所在的页面
    /// </summary>
    public class TaskPageHost : BaseControls
    {
        public TaskPageHost parentObject;
        public Panel panel_LogWork;
        public Panel panel_CreateTask;

        public void SetTabIndex(int index)
        {
        }
    }
}
