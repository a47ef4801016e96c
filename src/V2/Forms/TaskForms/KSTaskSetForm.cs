/*
 * Modal wrapper around a KSTaskSet control that passes the caller's task id and completion
 * callback through to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.TaskForms
{
    public partial class KSTaskSetForm : BaseModalForm
    {
        private System.ComponentModel.IContainer components;
        private TikTokHelper.V2.Parts.AutoTask.KSTaskSet ksTaskSet1;

        public KSTaskSetForm()
        {
            InitializeComponent();
        }
        public Action OnAdded { get; set; }
        public int AutoTaskId { get; set; }

        /// <summary>
        /// Copied only on load, so the caller must set AutoTaskId and OnAdded before showing the
        /// form; later changes never reach the control.
        /// </summary>
        private void KSTaskSetForm_Load(object sender, EventArgs e)
        {
            ksTaskSet1.AutoTaskId = AutoTaskId;
            ksTaskSet1.OnAdded = OnAdded;
        }
    }
}
