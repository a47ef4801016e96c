/*
 * 任务管理页的任务卡片列表。
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class TaskIndex
    {
        /// <summary>
        /// 最近打开的添加/修改任务窗口
        /// </summary>
        private Form AccountForm;

        /// <summary>
        /// 清空任务列表，每个任务显示一张卡片（名称、状态、执行时间、账号分组、结束时间）
        /// </summary>
        public void InitTask(List<AutoTaskResponse> list)
        {
            flowLayoutPanelTaskList.SuspendLayout();
            while (flowLayoutPanelTaskList.Controls.Count > 0)
            {
                flowLayoutPanelTaskList.Controls[0].Dispose();
            }
            foreach (var t in list)
            {
                var card = new MaterialCard
                {
                    Name = "task" + t.Id,
                    Size = new Size(flowLayoutPanelTaskList.ClientSize.Width - 30, 56),
                    Padding = new Padding(14, 8, 14, 8)
                };
                card.Controls.Add(new MaterialLabel
                {
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = $"{t.Name}    状态：{t.Status}    执行时间：{(string.IsNullOrEmpty(t.CronExText) ? t.CronEx : t.CronExText)}    账号分组：{t.AccountGroupName}    结束时间：{t.EndTime:yyyy-MM-dd HH:mm}"
                });
                flowLayoutPanelTaskList.Controls.Add(card);
            }
            flowLayoutPanelTaskList.ResumeLayout();
        }
    }
}
