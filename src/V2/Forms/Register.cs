/*
 * Registration panel that collects a mobile number, SMS code, a password typed twice and an
 * optional invite code, checks them locally, then calls API_Helper.Register on the UI thread. SMS
 * sending runs on the work_SendSMS BackgroundWorker. On success its completion handler stores a
 * deadline 60 seconds ahead in btnSendSms.Tag and starts timer1, whose ticks show a countdown on
 * the button until it reaches zero. While the worker is busy or the timer runs, further send
 * clicks are ignored. Loading the control also starts a background thread that forces a garbage
 * collection every minute.
 */
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Forms
{
    public partial class Register : BaseControls
    {
        /// <summary>
        /// Seconds shown on the send button; each tick recomputes it from the Tag deadline rather
        /// than carrying it over from the previous tick.
        /// </summary>
        private int leftTime;
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialTextBox2 txtInvite;
        private MaterialSkin.Controls.MaterialTextBox2 txtRegMobile;
        private MaterialSkin.Controls.MaterialTextBox2 txtVerifyCode;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialTextBox2 txtRegPwd;
        private MaterialSkin.Controls.MaterialTextBox2 txtRegPwd2;
        private MaterialSkin.Controls.MaterialButton btnRegister;
        private MaterialSkin.Controls.MaterialButton btnSendSms;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker work_SendSMS;

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Reads the desktop resolution through a display device context, using GDI's horizontal
        /// and vertical desktop-resolution indexes, and deletes the context once both reads are
        /// done.
        /// </summary>
        public Size GetSizeOfScreen()
        {
            const int DESKTOPVERTRES = 117;
            const int DESKTOPHORZRES = 118;

            int screenHeight, screenWidth;
            IntPtr hdc = CreateDC("DISPLAY", null, null, IntPtr.Zero);
            screenHeight = GetDeviceCaps(hdc, DESKTOPVERTRES);
            screenWidth = GetDeviceCaps(hdc, DESKTOPHORZRES);
            DeleteDC(hdc);

            return new Size(screenWidth, screenHeight);
        }

        public Register()
        {
            InitializeComponent();
            // 屏幕分辨率取自 Windows 的 gdi32，其他系统没有
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                GetSizeOfScreen();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, with e.Result holding the ApiResult from SendSms.
        /// The deadline must be stored in Tag before timer1 starts, because every tick casts Tag to
        /// DateTime. Both branches show the server message for 10000 ms.
        /// </summary>
        private void Work_SendSMS_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            TikTokHelper.Helpers.ApiResult api = e.Result as TikTokHelper.Helpers.ApiResult;
            if (api.Success)
            {
                btnSendSms.Tag = DateTime.Now.AddSeconds(60);
                this.timer1.Start();
                new MaterialSnackBar(api.Message, 10000).Show(this.FindForm());
            }
            else
            {
                new MaterialSnackBar(api.Message, 10000).Show(this.FindForm());
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it only calls the API with the number passed as the
        /// argument and hands the ApiResult back through e.Result.
        /// </summary>
        private void Work_SendSMS_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TikTokHelper.Helpers.ApiResult api = API_Helper.SendSms((string)e.Argument);
            e.Result = api;
        }

        private void Register_Load(object sender, EventArgs e)
        {
            // A background thread does not keep the process alive once the foreground threads have
            // ended.
            Thread thread = new Thread(ForceRecycle);
            thread.IsBackground = true;
            thread.Priority = ThreadPriority.AboveNormal;
            thread.Name = "凑图耗时强制回收线程";
            thread.Start();
        }

        /// <summary>
        /// 定时强制回收内存
        /// </summary>
        private void ForceRecycle()
        {
            while (true)
            {
                // The loop has no exit, so each pass sleeps 60000 ms and the thread lives until
                // the process ends.
                Thread.Sleep(60000);
                GC.Collect();
                // Blocks until the finalizers queued by the collection have run.
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// All five fields are trimmed. The invite code may be empty, but the other four may not.
        /// The passwords are compared after trimming, so "abc " and "abc" count as equal. The
        /// Register call blocks the UI thread while the wait cursor shows, and the cursor is
        /// restored on both result branches.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            MaterialButton button = (MaterialButton)sender;
            if (button == null)
            {
                return;
            }
            var txtMobile = this.txtRegMobile.Text.TrimSafe();
            var scode = this.txtVerifyCode.Text.TrimSafe();
            var txtPwd = this.txtRegPwd.Text.TrimSafe();
            var txtPwd2 = this.txtRegPwd2.Text.TrimSafe();
            var txtInvite = this.txtInvite.Text.TrimSafe();
            // A field that is empty after trimming stops registration with a prompt before any
            // request is made.
            if (txtMobile == "" || scode == "" || txtPwd == "" || txtPwd2 == "")
            {
                new MaterialSnackBar("请输入注册内容", 10000).Show(this.FindForm());
                return;
            }
            if (txtPwd != txtPwd2)
            {
                new MaterialSnackBar("两次密码不一样", 10000).Show(this.FindForm());
                return;

            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            TikTokHelper.Helpers.ApiResult API = API_Helper.Register(out bool flag, txtMobile, scode, txtPwd, txtInvite);
            if (!API.Success)
            {
                new MaterialSnackBar(API.Message.TrimSafe().Length == 0 ? API.Message : API.Message, 10000).Show(this.FindForm());
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                // The success message includes the trimmed mobile number, and the input fields
                // keep their contents.
                new MaterialSnackBar("账号：" + txtMobile + "注册成功", 10000).Show(this.FindForm());
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// A click needs a non-blank number and is dropped while a request is in flight or a
        /// countdown is running, so after a successful send no new request can start until the
        /// 60-second window ends.
        /// </summary>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            if (this.txtRegMobile.Text.TrimSafe().Length == 0)
            {
                new MaterialSnackBar("请先输入手机号码", 10000).Show(this.FindForm());
                return;
            }
            if (this.work_SendSMS.IsBusy || this.timer1.Enabled)
            {
                return;
            }
            this.work_SendSMS.RunWorkerAsync(this.txtRegMobile.Text);
        }

        /// <summary>
        /// Takes the seconds part of the time left to the Tag deadline, shows it, then decrements.
        /// For example, with about 1.4 s left it shows "1秒", leftTime drops to 0, and the button
        /// text resets and the timer stops on the same tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            this.leftTime = ((DateTime)this.btnSendSms.Tag - DateTime.Now).Seconds;
            this.btnSendSms.Text = this.leftTime + "秒";
            this.leftTime--;
            if (this.leftTime <= 0)
            {
                this.btnSendSms.Text = "发送验证码";
                this.timer1.Stop();
            }
        }

        /// <summary>
        /// Clears the countdown and restores the button text but leaves Tag as it is; the next
        /// successful send overwrites it.
        /// </summary>
        private void ReSetTimer1()
        {
            this.leftTime = 0;
            this.timer1.Stop();
            this.btnSendSms.Text = "发送验证码";
        }
    }
}
