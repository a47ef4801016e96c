/*
 * 快手任务设置窗口（KSTaskSetForm）与 KSTaskSet 的连接：传入要修改的任务、保存后通知，
 * 以及“自定义”周期由每日时间选择（CycleSelect_Day）得到的 Cron。
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Tasks;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class KSTaskSet
    {
        private CycleSelect_Day cycleSelect_Day1;
        private Form hostForm;

        /// <summary>
        /// 保存成功后调用
        /// </summary>
        public Action OnAdded { get; set; }

        /// <summary>
        /// 要修改的任务编号，0 为新建：修改时读入任务，新建时列出执行周期
        /// </summary>
        public int AutoTaskId
        {
            get { return autoTaskId; }
            set
            {
                autoTaskId = value;
                // Keeps taskTimeCron in step with the day selector; the setter also fires at once,
                // so taskTimeCron gets the current value straight away.
                cycleSelect_Day1.CronChanged = () => taskTimeCron = cycleSelect_Day1.Cron;
                // The form is captured when the id is set, so the control must already be inside
                // its form; otherwise it is null and disposal closes nothing.
                hostForm = FindForm();
                // Removing before adding leaves exactly one handler, however many times the id is
                // set.
                this.Disposed -= KSTaskSet_Disposed;
                this.Disposed += KSTaskSet_Disposed;
                if (value > 0)
                {
                    LoadTaskInfo(value);
                    // Null when no stored row has this id.
                    var cron = Db.SettingKsAuto.FirstOrDefault(c => c.Id == value)?.Cron;
                    // The callback switches the cycle controls to 自定义 using the value it is given.
                    TaskSet.CheckCycle(cyclePanel, cycleSelect_Day1, cron, t => ChangeCycleControls("自定义", t));
                }
                else
                {
                    // New tasks get the list of cycle types for the current task type.
                    CreateCycleType(etaskType);
                }
            }
        }

        /// <summary>
        /// 保存成功后控件会释放自己，这时通知并关闭所在的窗口
        /// </summary>
        private void KSTaskSet_Disposed(object sender, EventArgs e)
        {
            // Skipped when the form is already closing or disposed. Closing the window, which also
            // disposes this control, therefore does not count as a successful save.
            if (hostForm != null && !hostForm.IsDisposed && !hostForm.Disposing)
            {
                OnAdded?.Invoke();
                hostForm.Close();
            }
        }
    }
}
