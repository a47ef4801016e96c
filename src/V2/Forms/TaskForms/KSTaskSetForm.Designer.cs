/*
 * KSTaskSetForm 的界面：铺满窗口的 KSTaskSet。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.TaskForms
{
    public partial class KSTaskSetForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ksTaskSet1 = new TikTokHelper.V2.Parts.AutoTask.KSTaskSet();
            this.SuspendLayout();
            // 
            // ksTaskSet1
            // 
            this.ksTaskSet1.Dock = DockStyle.Fill;
            this.ksTaskSet1.Name = "ksTaskSet1";
            // 
            // KSTaskSetForm
            // 
            this.ClientSize = new System.Drawing.Size(950, 900);
            this.Controls.Add(this.ksTaskSet1);
            this.Name = "KSTaskSetForm";
            this.FormTitle = "快手任务设置";
            this.Load += new System.EventHandler(this.KSTaskSetForm_Load);
            this.ResumeLayout(false);
        }
    }
}
