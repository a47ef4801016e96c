/*
 * Modal dialog base that lets callers set a title and a MaterialSkin form style as properties
 * before the dialog is shown. The Load handler copies both onto the form, and the style defaults
 * to no action bar.
 */
using System;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace TikTokHelper.V2
{
    public partial class BaseModalForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        #region 变量
        public string FormTitle { get; set; }

        public FormStyles FormStyleValue { get; set; } = FormStyles.ActionBar_None;
        #endregion

        public BaseModalForm()
        {
            InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// The values are applied at Load rather than in the setters, so anything assigned between
        /// construction and showing still takes effect. Changes made after Load are not reflected.
        /// </summary>
        private void BaseModalForm_Load(object sender, EventArgs e)
        {
            this.Text = this.FormTitle;
            this.FormStyle = this.FormStyleValue;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseModalForm
            // 
            this.Name = "BaseModalForm";
            this.Load += new System.EventHandler(this.BaseModalForm_Load);
            this.ResumeLayout(false);
        }
    }
}
