/*
 * Plays playUrl in a wide 960x600 modal form by passing the path and a black panel that fills the
 * form to a new WMP instance when the form loads. The instance is not stored, and the form has no
 * stop or cleanup logic of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using TikTokHelper.V2.Tools;

namespace TikTokHelper.V2.Forms.Video
{
	public class VideoPreviewHorizontalPlate : BaseModalForm
	{
		private readonly AxWindowsMediaPlayer player;

		/// <summary>
		/// Read once on Load; the caller sets it before showing the form.
		/// </summary>
		public string playUrl = "E:\\pexels-pixabay-414612.mp4";

		private IContainer components = null;

		private Panel panel1;

		public VideoPreviewHorizontalPlate()
		{
			InitializeComponent();
			this.Load += this.VideoPreviewHorizontalPlate_Load;
		}

		private void VideoPreviewHorizontalPlate_Load(object sender, EventArgs e)
		{
			this.PlayVideo(this.playUrl);
		}

		private void PlayVideo(string path)
		{
			// Only the path and host panel are handed over; this form keeps no reference to the
			// instance.
			new WMP(path, this.panel1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.Black;
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(3, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(954, 533);
			this.panel1.TabIndex = 0;
			// 
			// VideoPreviewHorizontalPlate
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(960, 600);
			this.Controls.Add(this.panel1);
			this.Name = "VideoPreviewHorizontalPlate";
			this.Text = "视频预览";
			this.FormClosing += new FormClosingEventHandler(this.VideoPreviewHorizontalPlate_FormClosing);
			this.ResumeLayout(false);
		}

		private void VideoPreviewHorizontalPlate_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
}
