/*
 * Resets an account password with an SMS code. Clicking send disables the button, starts a
 * 60-second countdown and sends the SMS on a BackgroundWorker. When the worker finishes, a failed
 * or skipped send shows any API error and re-enables the button at once. The reset button checks
 * its three fields and calls the API on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using TikTokHelper.V2.Common;

namespace TikTokHelper.MyForms.DOUYIN.XControls
{
    /// <summary>
    /// 忘记密码
    /// </summary>
    public partial class ForgetPassword : MetroControlBase
    {
        public ForgetPassword()
        {
            InitializeComponent();

            this.work_ForgetSendSMS = new BackgroundWorker();
            this.work_ForgetSendSMS.DoWork += Work_SendSMS_DoWork;
            this.work_ForgetSendSMS.RunWorkerCompleted += Work_SendSMS_RunWorkerCompleted;
        }

        BackgroundWorker work_ForgetSendSMS = null;

        private void Work_SendSMS_DoWork(object sender, DoWorkEventArgs e)
        {
            if (string.IsNullOrEmpty(this.ForgetMobile.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxError("请输入手机号");
                // Returning here leaves e.Result null, so the completion handler treats it as a
                // failure and resets the button.
                return;
            }
            e.Result = API_Helper.SendSms(this.ForgetMobile.Text.Trim());
        }

        private void Work_SendSMS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result is TikTokHelper.Helpers.ApiResult api && !api.Success)
            {
                MessageBoxHelper.ShowMessageBoxError(api.Message);
            }
            // A sent code keeps the countdown running; only a failed send allows a resend at once.
            if (!(e.Result is TikTokHelper.Helpers.ApiResult sent && sent.Success))
            {
                this.ReSetTimer1();
            }
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Shows the current count before decrementing, so 60 down to 1 is displayed and the
            // tick that reaches 0 resets.
            this.btnForgetSendSms.Text = "重新发送(" + leftTime + ")";
            leftTime--;
            if (leftTime == 0)
            {
                this.ReSetTimer1();
            }
        }

        private void ReSetTimer1()
        {
            this.btnForgetSendSms.Text = "重新发送";
            this.btnForgetSendSms.Enabled = true;
            // The timer stays enabled but its handler is detached, which stops the countdown. The
            // next click attaches it again.
            this.timer1.Tick -= timer1_Tick_1;
        }

        int leftTime = 60;
        private void btnForgetSendSms_Click(object sender, EventArgs e)
        {
            this.btnForgetSendSms.Enabled = false;

            // The count restarts at 60 on every send.
            this.leftTime = 60;
            this.timer1.Tick += timer1_Tick_1;
            this.timer1.Enabled = true;

            this.work_ForgetSendSMS.RunWorkerAsync();
        }

        private void btnForget_Click(object sender, EventArgs e)
        {
            string mobile = this.ForgetMobile.Text.Trim();
            string code = this.ForgetCode.Text.Trim();
            string pwd = this.ForgetPwd.Text.Trim();
            if (mobile.Length == 0 || code.Length == 0 || pwd.Length == 0)
            {
                MessageBoxHelper.ShowMessageBoxError("请输入手机号、验证码和新密码");
                return;
            }
            var api = API_Helper.ResetPwd(mobile, code, pwd);
            if (api.Success)
            {
                MessageBoxHelper.ShowMessageBoxWarring(api.Message);
            }
            else
            {
                MessageBoxHelper.ShowMessageBoxError(api.Message);
            }
        }
    }
}
