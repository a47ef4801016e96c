/*
 * 屏幕右下角的短暂提示：显示一行文字，3 秒后自动关闭。可在任意线程调用。
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.NotificationPanel
{
    /// <summary>
    /// A borderless, top-most window outside the taskbar that closes itself 3000 ms after it
    /// appears.
    /// </summary>
    public class ToastForm : Form
    {
        private readonly Label labMsg;
        private readonly Timer closeTimer;

        public ToastForm(string msg)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(300, 60);
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.labMsg = new Label { Name = "labMsg", Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Text = msg };
            this.Controls.Add(this.labMsg);
            // With StartPosition Manual this Location is honoured: on a 1920x1040 working area it
            // gives x = 1920 - 300 - 5 = 1615 and y = 1040 - 60 - 5 = 975.
            this.Location = new Point(SystemInformation.WorkingArea.Right - this.Width - 5, SystemInformation.WorkingArea.Bottom - this.Height - 5);
            this.closeTimer = new Timer { Interval = 3000 };
            // Stopping first makes the tick run only once.
            this.closeTimer.Tick += (s, e) => { this.closeTimer.Stop(); this.Close(); };
            // The countdown starts when the toast is shown, not when it is built.
            this.Shown += (s, e) => this.closeTimer.Start();
            this.FormClosed += (s, e) => this.closeTimer.Dispose();
        }

        /// <summary>
        /// 提示的文字
        /// </summary>
        public string Message => this.labMsg.Text;

        /// <summary>
        /// 显示一条提示
        /// </summary>
        public static void Display(string msg)
        {
            // Any open form that is not a toast and has a handle serves to reach the UI thread.
            var owner = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is ToastForm) && f.IsHandleCreated && !f.IsDisposed);
            // BeginInvoke posts the call without waiting; with no such form the toast is created
            // on the calling thread.
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => Display(msg)));
                return;
            }
            new ToastForm(msg).Show();
        }
    }
}
