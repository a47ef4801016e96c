/*
 * Previews a video inside this modal form by running ffplay as a separate process and restarting
 * it with a different -vf filter string each time a filter button is clicked. vFFplay is the
 * single entry point. It calls process, which launches ffplay with the extra arguments, stores the
 * process in ffplay and proApp, and subscribes Application_Idle. On each idle tick,
 * Application_Idle resets the player window's style, reparents it into ContainerControl and
 * stretches it to that control's size. The ffplay field is the shared handle that FormClosing and
 * the first-frame button use to kill the running player, and Confirm runs the caller's SetData
 * before closing.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using TikTokHelper.V2.Helper;
using System.Windows.Forms;
using TikTokHelper.Tools;
using System.Text.RegularExpressions;

namespace TikTokHelper.V2.Forms.Video
{
    public partial class FFplayer : BaseModalForm
    {
		[DllImport("user32.dll", EntryPoint = "SetWindowText")]
		public static extern int SetWindowText(IntPtr hwnd, string lpString);

		/// <summary>
		/// Main window handle of the ffplay process, captured in process right after Start and used
		/// by Application_Idle as the window to restyle, reparent and resize.
		/// </summary>
		private IntPtr WindowHandle = IntPtr.Zero;

		/// <summary>
		/// Win32 window-style bits; Application_Idle passes the WS_VISIBLE value as a literal
		/// rather than through these names.
		/// </summary>
		private const int WS_THICKFRAME = 262144;

		private const int WS_BORDER = 8388608;

		private const int GWL_STYLE = 16;

		/// <summary>
		/// Most recently started player process; both process and EmbedProcess assign it.
		/// </summary>
		private Process proApp = null;

		[DllImport("User32.dll", EntryPoint = "SetParent")]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

		[DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
		private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

		private const int WS_CAPTION = 12582912;

		/// <summary>
		/// Picks the user32 entry point from Environment.Is64BitProcess, because SetWindowLongPtr
		/// is only exported by 64-bit user32, and returns the previous value of the slot, which is
		/// IntPtr.Zero when the call fails.
		/// </summary>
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

		/// <summary>
		/// Host control for the embedded player; EmbedProcess sets it, and Application_Idle reads
		/// its handle and size.
		/// </summary>
		private Control ContainerControl = null;

		private const int WS_VISIBLE = 268435456;

		public Process ffplay = null;

		/// <summary>
		/// Supplied by the opener and invoked by btnConfirm_Click before the form closes, so it
		/// must be non-null by the time Confirm is clicked.
		/// </summary>
		public Action SetData { get; set; }


		/// <summary>
		/// Clip to preview; Load reads it, so the opener sets it before showing the form.
		/// </summary>
		public string videoFile { get; set; } = @"E:\请休湖时(1).mp4";

		private IContainer components = null;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel_player;

		private FlowLayoutPanel panel_list;

		private MaterialButton materialButton1;

		private MaterialButton materialButton2;

		private MaterialButton materialButton3;

		private MaterialButton materialButton4;

		private MaterialButton materialButton5;

		private MaterialButton materialButton6;

		private MaterialButton materialButton8;

		private MaterialButton materialButton9;

		private MaterialButton materialButton7;

		private MaterialButton materialButton10;

		private MaterialButton materialButton11;

		private MaterialButton materialButton12;

		private MaterialButton btnConfirm;

		private MaterialLabel labinfo;

		public FFplayer()
		{
			InitializeComponent();
			// Playback starts when the form loads, with the label showing only the file name and
			// no extra ffplay arguments.
			this.Load += delegate
			{
				this.labinfo.Text = Path.GetFileName(this.videoFile);
				this.vFFplay(this.videoFile, "");
			};
		}
		private void vFFplay(string video, string cmd)
		{
			try
			{
				// This switches off the WinForms cross-thread access check for the whole
				// application, not just this form.
				Control.CheckForIllegalCrossThreadCalls = false;
				// process starts the player, and EmbedProcess runs only when the handle it returns
				// belongs to a WinForms control.
				if (Control.FromHandle(process(video, cmd, this.panel_player.Handle)) != null)
				{
					this.EmbedProcess(this.proApp, this.panel_player);
				}
			}
			catch (Exception ex)
			{
				// Start failures, such as a missing Bin\ffplay.exe, which makes Process.Start
				// throw, are shown to the user as a message box.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Runs every time the UI message loop goes idle after process subscribes it, so the
		/// restyle, reparent and resize are reapplied continuously and the player follows resizes
		/// of the container.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			// 播放器窗口在启动之后才建好：还没有句柄时每次空闲都重新读取
			if (this.WindowHandle == IntPtr.Zero && this.proApp != null && !this.proApp.HasExited)
			{
				this.proApp.Refresh();
				this.WindowHandle = this.proApp.MainWindowHandle;
			}
			// 播放器窗口还没有句柄（或不在 Windows 上）时无可嵌入
			if (this.WindowHandle == IntPtr.Zero)
			{
				return;
			}
			if (this.WindowHandle != IntPtr.Zero)
			{
				// -16 selects the window-style slot; replacing the whole style with the WS_VISIBLE
				// bit alone drops the caption, border and thick frame, so the player draws as a
				// bare child area.
				this.SetWindowLong(new HandleRef(this, this.WindowHandle), -16, 268435456);
			}
			SetParent(this.WindowHandle, this.ContainerControl.Handle);
			ShowWindow(this.WindowHandle, 3);
			// Anchors the player at the container's top-left and sizes it to the container's
			// current width and height.
			MoveWindow(this.WindowHandle, 0, 0, this.ContainerControl.Width, this.ContainerControl.Height, true);
		}
		/// <summary>
		/// Argument order is extra options, then -window_title with the bare file name, then the
		/// quoted input path; for example, cmd -vf "hflip" with clips\a.mp4 yields -vf "hflip"
		/// -window_title "a.mp4" "clips\a.mp4".
		/// </summary>
		private IntPtr process(string video, string cmd, IntPtr playParent)
		{
			FileInfo fileInfo = new FileInfo(video);
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.CreateNoWindow = true;
			processStartInfo.UseShellExecute = false;
			processStartInfo.RedirectStandardInput = true;
			processStartInfo.RedirectStandardOutput = true;
			processStartInfo.RedirectStandardError = true;
			// ffplay 在 PATH 中查找
			processStartInfo.FileName = MiscHelper.FFplayPath;
			processStartInfo.Arguments = MiscHelper.FFplayArgs(video, cmd);
			// 换滤镜时先停掉正在播放的播放器
			try
			{
				if (this.ffplay != null && !this.ffplay.HasExited)
				{
					this.ffplay.Kill();
				}
			}
			catch (Exception)
			{
			}
			this.ffplay = new Process();
			this.ffplay.StartInfo = processStartInfo;
			this.ffplay.EnableRaisingEvents = true;
			this.ffplay.ErrorDataReceived += delegate (object o, DataReceivedEventArgs e)
			{
			};
			this.ffplay.OutputDataReceived += delegate (object o, DataReceivedEventArgs e)
			{
			};
			this.ffplay.Exited += delegate (object o, EventArgs e)
			{
			};
			this.ffplay.Start();
			this.proApp = this.ffplay;
			this.WindowHandle = this.ffplay.MainWindowHandle;
			// One subscription however many players are started; FormClosing removes it.
			Application.Idle -= this.Application_Idle;
			Application.Idle += this.Application_Idle;
			return playParent;
		}
		/// <summary>
		/// Only records the host control and the process; the reparenting itself is done by
		/// Application_Idle.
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
		private void materialButton1_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Unsubscribes the idle handler and kills the player, while it still runs, so neither
		/// outlives the form.
		/// </summary>
		private void FFplayer_FormClosing(object sender, FormClosingEventArgs e)
		{
			Application.Idle -= this.Application_Idle;
			Process process = this.ffplay;
			if (process != null && process.Id != 0 && !process.HasExited)
			{
				Process.GetProcessById(this.ffplay.Id).Kill();
			}
		}

		/// <summary>
		/// Kills the current player first, then replays from 0.1 s for 0.1 s with a single video
		/// frame and audio off, which gives a still of the opening frame.
		/// </summary>
		private void materialButton2_Click(object sender, EventArgs e)
		{
			Process process = this.ffplay;
			if (process != null && process.Id != 0 && !process.HasExited)
			{
				Process.GetProcessById(this.ffplay.Id).Kill();
			}
			this.vFFplay(this.videoFile, " -ss 0.1 -t 0.1 -vframes 1 -an ");
		}

		/// <summary>
		/// Each filter button starts a new player with its filter, which replaces the running one.
		/// </summary>
		private void materialButton4_Click(object sender, EventArgs e)
		{
			this.vFFplay(this.videoFile, "-vf \"hflip\"");
			this.materialButton4.Highlight = !this.materialButton4.Highlight;
			onFilterClick(materialButton4);
		}

		private void materialButton3_Click(object sender, EventArgs e)
		{
			// Overlays logo.png 10 px in from the bottom-right corner; x = main_w - overlay_w -
			// 10, so a 1080-wide frame with a 200-wide logo puts the logo at x = 870.
			this.vFFplay(this.videoFile, " -vf \"movie=logo.png[wm];[in][wm]overlay=main_w-overlay_w-10:main_h-overlay_h-10[out]\" ");
		}

		private void materialButton5_Click(object sender, EventArgs e)
		{
			// negate inverts every colour channel and toggles the button highlight, the same way
			// the mirror button does.
			this.vFFplay(this.videoFile, "-vf \"negate\" ");
			this.materialButton5.Highlight = !this.materialButton5.Highlight;
			onFilterClick(materialButton5);
		}

		private void materialButton6_Click(object sender, EventArgs e)
		{
			// Setting saturation to 0.0 with the eq filter removes all colour and leaves a grey
			// image.
			this.vFFplay(this.videoFile, " -vf \"eq=saturation=0.0\" ");
		}

		/// <summary>
		/// Toggles between normal speed and slow motion; scaling timestamps by 1.25 makes a 10 s
		/// clip last 12.5 s, and 1.0 restores it.
		/// </summary>
		private void materialButton8_Click(object sender, EventArgs e)
		{
			if (this.materialButton8.Highlight)
			{
				this.vFFplay(this.videoFile, " -vf \"setpts=1.0*PTS\" ");
				this.materialButton8.Highlight = false;
			}
			else
			{
				this.vFFplay(this.videoFile, " -vf \"setpts=1.25*PTS\" ");
				this.materialButton8.Highlight = true;
			}
			onFilterClick(materialButton8);
		}

		private void materialButton9_Click(object sender, EventArgs e)
		{
			// Timestamps scaled by 0.8 play a 10 s clip in 8 s; unlike materialButton10, this
			// button keeps no highlight state.
			this.vFFplay(this.videoFile, " -vf \"setpts=0.8*PTS\" ");
		}

		private void materialButton7_Click(object sender, EventArgs e)
		{
			// Motion data is read from transforms.trf in the video's folder, so clips\a.mp4 gives
			// clips\transforms.trf; smoothing=30 sets how many frames are used to smooth the motion.
			this.vFFplay(this.videoFile, " -vf \"vidstabtransform=smoothing=30:input=" + Path.Combine(Path.GetDirectoryName(this.videoFile), "transforms.trf") + "\"");
		}

		/// <summary>
		/// Toggles between 0.8x timestamps (faster) and 1.0x, keeping its state in Highlight.
		/// </summary>
		private void materialButton10_Click(object sender, EventArgs e)
		{
			if (this.materialButton10.Highlight)
			{
				this.vFFplay(this.videoFile, " -vf \"setpts=1.0*PTS\" ");
				this.materialButton10.Highlight = false;
			}
			else
			{
				this.vFFplay(this.videoFile, " -vf \"setpts=0.8*PTS\" ");
				this.materialButton10.Highlight = true;
			}
			onFilterClick(materialButton10);
		}

		/// <summary>
		/// Only buttons nested inside Panel children of panel_list are searched. Button text is
		/// matched against tbfind as a regular expression, so an invalid pattern throws
		/// ArgumentException. Matches turn red and earlier matches are never reset.
		/// </summary>
		private void materialButton11_Click(object sender, EventArgs e)
		{
			foreach (Panel item in panel_list.Controls.OfType<Panel>())
			{
				foreach (MaterialButton item2 in item.Controls.OfType<MaterialButton>())
				{
					if (Regex.IsMatch(item2.Text, this.tbfind.Text))
					{
						item2.ForeColor = Color.Red;
						item2.UseAccentColor = true;
					}
				}
			}
		}

		/// <summary>
		/// Clears Dock so that Location takes effect, then moves each nested button left by 100 px
		/// per unit in tbx; 2 moves x from 250 to 50, and non-numeric text makes int.Parse throw.
		/// </summary>
		private void materialButton12_Click(object sender, EventArgs e)
		{
			foreach (Panel item in panel_list.Controls.OfType<Panel>())
			{
				foreach (MaterialButton item2 in item.Controls.OfType<MaterialButton>())
				{
					item2.Dock = DockStyle.None;
					item2.Location = new Point(item2.Location.X - int.Parse(this.tbx.Text) * 100, item2.Location.Y);
				}
			}
		}

		private void btnConfirm_Click(object sender, EventArgs e)
		{
			this.SetData();
			base.Close();
		}

		private async void CheckFFplay()
		{
			if (!(await new ProgramUpdater("ffmpeg.exe", " -version", "").CheckForUpdates()))
			{
				string content = ResourceHelper.GetFFmpegInfo();
				MessageBox.Show(content, Translate.Get("Setting.Help.Content.57"));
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
		/// Two-column grid: row 0 holds the file-name label and Confirm in a 48 px strip; row 1
		/// holds the black player panel and a 180 px top-down, non-wrapping button column.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.panel_player = new Panel();
			this.panel_list = new FlowLayoutPanel();
			this.materialButton1 = new MaterialButton();
			this.materialButton2 = new MaterialButton();
			this.materialButton3 = new MaterialButton();
			this.materialButton4 = new MaterialButton();
			this.materialButton5 = new MaterialButton();
			this.materialButton6 = new MaterialButton();
			this.materialButton8 = new MaterialButton();
			this.materialButton9 = new MaterialButton();
			this.materialButton7 = new MaterialButton();
			this.materialButton10 = new MaterialButton();
			this.materialButton11 = new MaterialButton();
			this.materialButton12 = new MaterialButton();
			this.btnConfirm = new MaterialButton();
			this.labinfo = new MaterialLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel_list.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
			this.tableLayoutPanel1.Controls.Add(this.labinfo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnConfirm, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel_player, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel_list, 1, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(3, 64);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(894, 533);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panel_player
			// 
			this.panel_player.BackColor = Color.Black;
			this.panel_player.Dock = DockStyle.Fill;
			this.panel_player.Name = "panel_player";
			this.panel_player.TabIndex = 0;
			// 
			// panel_list
			// 
			this.panel_list.AutoScroll = true;
			this.panel_list.Controls.Add(this.materialButton1);
			this.panel_list.Controls.Add(this.materialButton2);
			this.panel_list.Controls.Add(this.materialButton3);
			this.panel_list.Controls.Add(this.materialButton4);
			this.panel_list.Controls.Add(this.materialButton5);
			this.panel_list.Controls.Add(this.materialButton6);
			this.panel_list.Controls.Add(this.materialButton8);
			this.panel_list.Controls.Add(this.materialButton9);
			this.panel_list.Controls.Add(this.materialButton7);
			this.panel_list.Controls.Add(this.materialButton10);
			this.panel_list.Controls.Add(this.materialButton11);
			this.panel_list.Controls.Add(this.materialButton12);
			this.panel_list.Controls.Add(this.tbfind);
			this.panel_list.Controls.Add(this.tbx);
			this.panel_list.Dock = DockStyle.Fill;
			this.panel_list.FlowDirection = FlowDirection.TopDown;
			this.panel_list.Name = "panel_list";
			this.panel_list.TabIndex = 1;
			this.panel_list.WrapContents = false;
			// 
			// materialButton1
			// 
			this.materialButton1.Name = "materialButton1";
			this.materialButton1.Size = new Size(160, 36);
			this.materialButton1.Text = "关闭";
			this.materialButton1.Click += new EventHandler(this.materialButton1_Click);
			// 
			// materialButton2
			// 
			this.materialButton2.Name = "materialButton2";
			this.materialButton2.Size = new Size(160, 36);
			this.materialButton2.Text = "首帧";
			this.materialButton2.Click += new EventHandler(this.materialButton2_Click);
			// 
			// materialButton3
			// 
			this.materialButton3.Name = "materialButton3";
			this.materialButton3.Size = new Size(160, 36);
			this.materialButton3.Text = "水印";
			this.materialButton3.Click += new EventHandler(this.materialButton3_Click);
			// 
			// materialButton4
			// 
			this.materialButton4.Name = "materialButton4";
			this.materialButton4.Size = new Size(160, 36);
			this.materialButton4.Text = "镜像";
			this.materialButton4.Click += new EventHandler(this.materialButton4_Click);
			// 
			// materialButton5
			// 
			this.materialButton5.Name = "materialButton5";
			this.materialButton5.Size = new Size(160, 36);
			this.materialButton5.Text = "反色";
			this.materialButton5.Click += new EventHandler(this.materialButton5_Click);
			// 
			// materialButton6
			// 
			this.materialButton6.Name = "materialButton6";
			this.materialButton6.Size = new Size(160, 36);
			this.materialButton6.Text = "黑白";
			this.materialButton6.Click += new EventHandler(this.materialButton6_Click);
			// 
			// materialButton8
			// 
			this.materialButton8.Name = "materialButton8";
			this.materialButton8.Size = new Size(160, 36);
			this.materialButton8.Text = "慢放";
			this.materialButton8.Click += new EventHandler(this.materialButton8_Click);
			// 
			// materialButton9
			// 
			this.materialButton9.Name = "materialButton9";
			this.materialButton9.Size = new Size(160, 36);
			this.materialButton9.Text = "快放";
			this.materialButton9.Click += new EventHandler(this.materialButton9_Click);
			// 
			// materialButton7
			// 
			this.materialButton7.Name = "materialButton7";
			this.materialButton7.Size = new Size(160, 36);
			this.materialButton7.Text = "防抖";
			this.materialButton7.Click += new EventHandler(this.materialButton7_Click);
			// 
			// materialButton10
			// 
			this.materialButton10.Name = "materialButton10";
			this.materialButton10.Size = new Size(160, 36);
			this.materialButton10.Text = "加速";
			this.materialButton10.Click += new EventHandler(this.materialButton10_Click);
			// 
			// materialButton11
			// 
			this.materialButton11.Name = "materialButton11";
			this.materialButton11.Size = new Size(160, 36);
			this.materialButton11.Text = "查找";
			this.materialButton11.Click += new EventHandler(this.materialButton11_Click);
			// 
			// materialButton12
			// 
			this.materialButton12.Name = "materialButton12";
			this.materialButton12.Size = new Size(160, 36);
			this.materialButton12.Text = "平移";
			this.materialButton12.Click += new EventHandler(this.materialButton12_Click);
			// 
			// btnConfirm
			// 
			this.btnConfirm.Dock = DockStyle.Fill;
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Text = "确定";
			this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
			// 
			// labinfo
			// 
			this.labinfo.Dock = DockStyle.Fill;
			this.labinfo.Name = "labinfo";
			this.labinfo.Text = "";
			this.labinfo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// FFplayer
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(900, 600);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FFplayer";
			this.Text = "视频预览";
			this.FormClosing += new FormClosingEventHandler(this.FFplayer_FormClosing);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel_list.ResumeLayout(false);
			this.panel_list.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
