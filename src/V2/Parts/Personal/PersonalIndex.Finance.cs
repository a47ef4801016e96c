/*
 * 个人中心的账户部分：显示余额与推荐码，按钮打开购买、续费、激活、推荐码、提现窗口；
 * 推荐码窗口关闭、提现成功后由这些窗口回调刷新。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using TikTokHelper.Utils;
using TikTokHelper.V2.Forms.Finance;

namespace TikTokHelper.V2.Parts.Personal
{
    public partial class PersonalIndex
    {
        /// <summary>
        /// Both refreshes start background requests, so loading does not wait on the network. Each
        /// one repaints the label when it finishes, which means the label can be written twice, in
        /// either order.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadUserProfile();
            RefeshModifyeRcommend();
        }

        /// <summary>
        /// 重新读取余额（可在任意线程调用）
        /// </summary>
        public void LoadUserProfile()
        {
            // The API call runs on a thread-pool thread. The balance is only overwritten when code
            // is 200, but ShowUserInfo runs either way, so a failed request leaves the last known
            // balance on screen.
            Task.Run(() =>
            {
                JObject rr = ApiService.GetUserAmountInfo();
                if (ToolHelper.ToInt32(rr["code"]) == 200)
                {
                    UserConfig.UserInfo.Balance = ToolHelper.ToDouble(rr["data"]["balance"]);
                }
                ShowUserInfo();
            });
        }

        /// <summary>
        /// 重新读取推荐码与选号（可在任意线程调用）
        /// </summary>
        public void RefeshModifyeRcommend()
        {
            // This follows the same pattern as LoadUserProfile: recommend_code and nice_number are
            // copied only when code is 200. A null recommend_code is shown as 暂无 by ShowUserInfo.
            Task.Run(() =>
            {
                JObject rr = ApiService.GetUserRecommendInfo();
                if (ToolHelper.ToInt32(rr["code"]) == 200)
                {
                    AppSetting.RegInviteCode = (string)rr["data"]["recommend_code"];
                    AppSetting.NiceNumber = (string)rr["data"]["nice_number"];
                }
                ShowUserInfo();
            });
        }

        private void ShowUserInfo()
        {
            // This is called from worker threads, and BeginInvoke needs a window handle, so it
            // returns early while the control is disposed or not yet created. The text is then
            // built on the UI thread from the shared UserConfig and AppSetting values.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.BeginInvoke(new Action(() =>
            {
                this.labUserInfo.Text = "余额：" + UserConfig.UserInfo.Balance + "  推荐码：" + (AppSetting.RegInviteCode ?? "暂无");
            }));
        }

        /// <summary>
        /// Each dialog is shown modally, owned by the form that hosts this control, which FindForm
        /// returns.
        /// </summary>
        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            new BuyNowForm().ShowDialog(this.FindForm());
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            new OldUserRenew().ShowDialog(this.FindForm());
        }

        private void btnActivation_Click(object sender, EventArgs e)
        {
            new Activation().ShowDialog(this.FindForm());
        }

        private void btnMyRecommendCode_Click(object sender, EventArgs e)
        {
            // SenderControl gives the dialog a reference to this control, so it can reach the
            // public refresh methods above.
            new MyRecommendCode { SenderControl = this }.ShowDialog(this.FindForm());
        }

        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            new WithdrawFlowForm { senderWelcome = this }.ShowDialog(this.FindForm());
        }
    }
}
