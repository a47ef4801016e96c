/*
 * TaskSetForm 的界面：铺满窗口的 TaskSet。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.TaskForms
{
    public partial class TaskSetForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.taskSet1 = new TikTokHelper.V2.Parts.AutoTask.TaskSet();
            this.SuspendLayout();
            // 
            // taskSet1
            // 
            this.taskSet1.Dock = DockStyle.Fill;
            this.taskSet1.Name = "taskSet1";
            // 
            // TaskSetForm
            // 
            this.ClientSize = new System.Drawing.Size(950, 900);
            this.Controls.Add(this.taskSet1);
            this.Name = "TaskSetForm";
            this.FormTitle = "抖音任务设置";
            this.Load += new System.EventHandler(this.TaskSetForm_Load);
            this.ResumeLayout(false);
        }
    }
}
