/*
 * 创建账号：抖音扫码登录（TKSDK 的 QrCode、QrCodeCheck、QrCodeGetCooke、DouYinAccountInfo）。
 * 显示二维码，每秒查询一次是否已扫码；扫码后取得登录 Cookie 与抖音号，存为本地抖音账号后关闭。
 */
using MaterialSkin.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.MyForms;
using TikTokHelper.TKSDK.DYHelper;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class frm_DouYinQrLogin : BaseForm
    {
        private readonly PictureBox picQrCode;
        private readonly MaterialLabel labStatus;
        /// <summary>
        /// This is the WinForms timer, so Tick runs on the UI thread and may touch the controls
        /// directly.
        /// </summary>
        private readonly Timer timerCheck;
        private QrCode qr;
        private QrCodeCheck check;

        public frm_DouYinQrLogin()
        {
            picQrCode = new PictureBox { Name = "picQrCode", Location = new System.Drawing.Point(20, 80), Size = new System.Drawing.Size(240, 240), SizeMode = PictureBoxSizeMode.Zoom };
            labStatus = new MaterialLabel { Name = "labStatus", Location = new System.Drawing.Point(20, 330), Size = new System.Drawing.Size(240, 24) };
            timerCheck = new Timer { Interval = 1000 };
            timerCheck.Tick += timerCheck_Tick;
            Controls.AddRange(new Control[] { picQrCode, labStatus });
            Text = "创建账号";
            ClientSize = new System.Drawing.Size(280, 370);
            Load += frm_DouYinQrLogin_Load;
            // The timer is disposed on close so no further ticks fire after the form is gone.
            FormClosed += (s, e) => timerCheck.Dispose();
        }

        private void frm_DouYinQrLogin_Load(object sender, EventArgs e)
        {
            qr = new QrCode();
            picQrCode.Image = qr.GetQrCode();
            // Without an image, no check object is built and the timer never starts, so the form
            // only shows the failure text.
            if (picQrCode.Image == null)
            {
                labStatus.Text = "获取二维码失败";
                return;
            }
            // check must exist before the timer starts because every Tick uses it.
            check = new QrCodeCheck(qr.Token, qr.Passport_Csrf_Token, qr.Passport_Csrf_Token_Default);
            labStatus.Text = "请用抖音App扫码";
            timerCheck.Start();
        }

        private async void timerCheck_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps ticks from overlapping while DoCheckScan runs in the
            // background. Polls are therefore about a second apart plus the time each check takes,
            // and they restart only if the form is still open.
            timerCheck.Stop();
            if (!await Task.Run(() => check.DoCheckScan()))
            {
                if (!IsDisposed) timerCheck.Start();
                return;
            }
            labStatus.Text = "扫码成功，正在登录";
            // SaveAccount runs off the UI thread and touches no controls. The form may be closed
            // during the await, hence the IsDisposed check before updating it.
            var error = await Task.Run(() => SaveAccount());
            if (IsDisposed) return;
            if (error != null)
            {
                // After a failed save the timer stays stopped, so the form keeps showing the
                // reason and does not poll again.
                labStatus.Text = error;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取登录 Cookie 与抖音号并存为本地抖音账号，失败时返回原因
        /// </summary>
        private string SaveAccount()
        {
            var cookies = new QrCodeGetCooke(check.NextUrl, check.NextCookiesDic);
            if (!cookies.GetUserCookies()) return "获取登录信息失败";
            var guid = Guid.NewGuid();
            var info = new DouYinAccountInfo(cookies.UserCookies, guid);
            info.GetAccountInfo();
            // An empty DouYinUid means the account lookup failed. The lookup's own ErrorMsg is
            // returned when it has one.
            if (string.IsNullOrEmpty(info.DouYinUid)) return info.ErrorMsg ?? "获取账号信息失败";
            // The uid fills both of the first two arguments. The cookies are joined as k1=v1;k2=v2
            // to form the third.
            var account = BLLFactory.Instance.MyAccountListBLL.AddAccount(info.DouYinUid, info.DouYinUid, string.Join(";", cookies.UserCookies.Select(kv => kv.Key + "=" + kv.Value)));
            // The same guid passed to DouYinAccountInfo is stored, but only when the account has
            // no AccountGuid yet; an existing one is kept.
            DouYinModel.UpdateAccounts(new[] { account.Id }, a => a.AccountGuid = a.AccountGuid ?? guid.ToString());
            return null;
        }
    }
}
