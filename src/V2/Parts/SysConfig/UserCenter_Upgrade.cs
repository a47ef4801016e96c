/*
 * 会员升级对话框：显示当前会员等级和到期时间（后台账户资料），确定按钮关闭。
 */
using System;
using System.Threading.Tasks;
using TikTokHelper.HttpRequest;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class UserCenter_Upgrade : BaseModalForm
    {
        public UserCenter_Upgrade()
        {
            InitializeComponent();
            this.FormTitle = "会员升级";
        }

        private void UserCenter_Upgrade_Load(object sender, EventArgs e)
        {
            // The account query runs on a worker thread, so the form appears without waiting for
            // it.
            Task.Run(() =>
            {
                var info = UserCenterService.GetAccountStatics();
                // A non-zero code, missing user info or an already closed form leaves the
                // placeholder labels as they are.
                if (info.Code != 0 || info.UserInfo == null || this.IsDisposed) return;
                // The label updates are posted back to the UI thread.
                this.BeginInvoke(new Action(() =>
                {
                    this.labLevel.Text = "当前等级：" + info.UserInfo.UserNodeInfo?.Name;
                    // End dates on or before 1 January 2021, including the default DateTime, show
                    // the no-authorization text instead.
                    this.labVipEnd.Text = "到期时间：" + (info.UserInfo.VipEndDate > new DateTime(2021, 1, 1) ? info.UserInfo.VipEndDate.ToString() : "暂无授权");
                }));
            });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
