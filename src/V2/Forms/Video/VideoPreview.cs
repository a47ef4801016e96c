/*
 * Plays playUrl with the extra arguments in playCmd inside a black panel under a file-name label.
 * The launch itself is done by MiscHelper.PlayVide, which receives the panel's handle. When the
 * returned handle belongs to a WinForms control, the form keeps MiscHelper.MediaPlay in ffplay and
 * records it with the panel through EmbedProcess, and FormClosed then kills that process. If the
 * returned handle is not a control, ffplay stays null and closing the form leaves any player
 * alone.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Helper;
using TikTokHelper.V2.Tools;

namespace TikTokHelper.V2.Forms.Video
{
	public partial class VideoPreview : Form
	{
		/// <summary>
		/// Set by the caller before showing the form; Load reads it for both the label and
		/// playback.
		/// </summary>
		public string playUrl = "E:\\pexels-pixabay-414612.mp4";

		/// <summary>
		/// Extra player arguments passed through unchanged; empty plays the file as it is.
		/// </summary>
		public string playCmd = "";

		[DllImport("user32.dll", EntryPoint = "SetWindowText")]
		public static extern int SetWindowText(IntPtr hwnd, string lpString);

		/// <summary>
		/// Player window handle that Application_Idle would restyle and reparent; nothing in this
		/// form assigns it.
		/// </summary>
		private IntPtr WindowHandle = IntPtr.Zero;

		private const int WS_THICKFRAME = 262144;

		private const int WS_BORDER = 8388608;

		private const int GWL_STYLE = 16;

		private Process proApp = null;

		[DllImport("User32.dll", EntryPoint = "SetParent")]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

		[DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
		private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

		private const int WS_CAPTION = 12582912;

		private IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong)
		{
			IntPtr ptr = ((!Environment.Is64BitProcess) ? SetWindowLongPtr32(hWnd, nIndex, dwNewLong) : SetWindowLongPtr64(hWnd, nIndex, dwNewLong));
			if (ptr == IntPtr.Zero)
			{
				new Win32Exception(Marshal.GetLastWin32Error());
			}
			return ptr;
		}

		[DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
		private static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto)]
		private static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, int dwNewLong);

		private Control ContainerControl = null;

		private const int WS_VISIBLE = 268435456;

		/// <summary>
		/// Process that FormClosed kills; PlayVideo assigns it only on the control-handle path.
		/// </summary>
		public Process ffplay = null;

		private IContainer components = null;

		private Panel panel_player;

		private MaterialLabel labinfo;

		public VideoPreview()
		{
			InitializeComponent();
			this.Load += new EventHandler(VideoPreview_Load);
		}

		private void VideoPreview_Load(object sender, EventArgs e)
		{
			this.labinfo.Text = Path.GetFileName(this.playUrl);
			this.PlayVideo(this.playUrl, this.playCmd);
		}

		/// <summary>
		/// Passes the panel handle to MiscHelper.PlayVide and reads the started process back from
		/// the static MiscHelper.MediaPlay.
		/// </summary>
		private void PlayVideo(string video, string cmd)
		{
			try
			{
				if (Control.FromHandle(MiscHelper.PlayVide(video, cmd, this.panel_player.Handle)) != null)
				{
					this.ffplay = MiscHelper.MediaPlay;
					this.EmbedProcess(MiscHelper.MediaPlay, this.panel_player);
				}
			}
			catch (Exception)
			{
			}
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			if (this.WindowHandle != IntPtr.Zero)
			{
				this.SetWindowLong(new HandleRef(this, this.WindowHandle), -16, 268435456);
			}
			SetParent(this.WindowHandle, this.ContainerControl.Handle);
			ShowWindow(this.WindowHandle, 3);
			MoveWindow(this.WindowHandle, 0, 0, this.ContainerControl.Width, this.ContainerControl.Height, true);
		}

		/// <summary>
		/// Only records the host control and the process, the same as FFplayer.EmbedProcess.
		/// </summary>
		private void EmbedProcess(Process app, Control control)
		{
			try
			{
				this.ContainerControl = control;
				this.proApp = app;
			}
			catch (Exception ex)
			{
				MessageBox.Show("EmbedProcess 方法中的错误：" + ex.Message);
			}
		}

		private async void CheckFFplay()
		{
			if (!(await new ProgramUpdater("ffmpeg.exe", " -version", "").CheckForUpdates()))
			{
				string content = ResourceHelper.GetFFmpegInfo();
				MessageBox.Show(content, Translate.Get("Setting.Help.Content.57"));
			}
		}

		/// <summary>
		/// Runs after the form has closed; it kills the player only while it is still running.
		/// </summary>
		private void VideoPreview_FormClosed(object sender, FormClosedEventArgs e)
		{
			Process process = this.ffplay;
			if (process != null && process.Id != 0 && !process.HasExited)
			{
				Process.GetProcessById(this.ffplay.Id).Kill();
			}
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
		/// The panel is added before the label; WinForms docks the last-added control first, so the
		/// label takes the top 30 px and the panel fills the remaining 400x690.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_player = new Panel();
			this.labinfo = new MaterialLabel();
			this.SuspendLayout();
			// 
			// panel_player
			// 
			this.panel_player.BackColor = Color.Black;
			this.panel_player.Dock = DockStyle.Fill;
			this.panel_player.Location = new Point(0, 30);
			this.panel_player.Name = "panel_player";
			this.panel_player.Size = new Size(400, 690);
			this.panel_player.TabIndex = 0;
			// 
			// labinfo
			// 
			this.labinfo.Dock = DockStyle.Top;
			this.labinfo.Location = new Point(0, 0);
			this.labinfo.Name = "labinfo";
			this.labinfo.Size = new Size(400, 30);
			this.labinfo.TabIndex = 1;
			this.labinfo.Text = "";
			this.labinfo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// VideoPreview
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(400, 720);
			this.Controls.Add(this.panel_player);
			this.Controls.Add(this.labinfo);
			this.Name = "VideoPreview";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "视频预览";
			this.FormClosed += new FormClosedEventHandler(this.VideoPreview_FormClosed);
			this.ResumeLayout(false);
		}
	}
}
