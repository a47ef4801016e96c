/*
 * Shows a blank 600x400 form whose public TaskId can be set by the caller; neither the Load
 * handler nor InitializeComponent adds any controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.V2.Helper;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Tools;

namespace TikTokHelper.V2.Forms.TaskForms
{
	public class SetTaskAcc : BaseForm
	{
		private IContainer components = null;

		public int TaskId { get; set; }

		public SetTaskAcc()
		{
			InitializeComponent();
			this.Load += this.SetTaskAcc_Load;
		}

		private void SetTaskAcc_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only size, name and title; the form has no child controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SetTaskAcc
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(600, 400);
			this.Name = "SetTaskAcc";
			this.Text = "SetTaskAcc";
			this.ResumeLayout(false);
		}
	}
}
