/*
 * Modal wrapper around a TaskSet control that passes the caller's task id and completion callback
 * through to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.TaskForms
{
    public partial class TaskSetForm : BaseModalForm
    {
        private System.ComponentModel.IContainer components;
        private TikTokHelper.V2.Parts.AutoTask.TaskSet taskSet1;

        public TaskSetForm()
        {
            InitializeComponent();
        }
        public Action OnAdded { get; set; }
        public int AutoTaskId { get; set; }

        /// <summary>
        /// Copied only on load, so the caller must set AutoTaskId and OnAdded before showing the
        /// form; later changes never reach the control.
        /// </summary>
        private void TaskSetForm_Load(object sender, EventArgs e)
        {
            taskSet1.AutoTaskId = AutoTaskId;
            taskSet1.OnAdded = OnAdded;
        }
    }
}
