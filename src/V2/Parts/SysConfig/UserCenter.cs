/*
 * Shows the logged-in account's summary on the user-centre tab. On load, two background tasks
 * start. One pulls statistics from UserCenterService and fills the four count labels and the
 * account card. The other calls GetWanIPAddress, whose body is empty. RefreshUserInfo logs in
 * again with the user and password stored under SquareConf in the system config file, caches a
 * successful result on UserCenterService and in GData, then reloads the statistics. The buttons
 * open the upgrade dialog, show the machine code, open links or rerun the load sequence.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net.Http;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.HttpRequest;
using TikTokHelper.Tools;
using TikTokHelper.Tools.DataHelper;
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class UserCenter : BaseControls
    {
        public UserCenter()
        {
            InitializeComponent();


        }
        private void Welcome_Load(object sender, EventArgs e)
        {

            // Both tasks run off the UI thread, so Load returns at once; the 300 ms pause after
            // loading runs inside the task and delays nothing else.
            Task.Run(() =>
            {

                this.LoadAccountStatics();
                Thread.Sleep(300);
                

            });

            Task.Run(() =>
            {



                this.GetWanIPAddress();


            });


        }

        private void LoadAccountStatics()
        {
            // Any non-zero Code ends the method with every label left as it was, including
            // designer defaults such as the "0" counts.
            var info = UserCenterService.GetAccountStatics();

            if (info.Code != 0)
            {
                return;

            }



            // 收益
            if (info.Data != null)
            {


                // Comments go to labCountAW, likes to labCountDigg, published videos to
                // labCount_Account and fans to labCountFans, each assigned as received.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.labCountAW.Text = info.Data.post_comment;
                    this.labCountDigg.Text = info.Data.post_like;
                    this.labCount_Account.Text = info.Data.video_publish;
                    this.labCountFans.Text = info.Data.fans;
                }));

            }


            // 账户状态

            if (info.UserInfo != null)
            {
                // The account card is written through Invoke so these label updates run on the UI
                // thread when the method is called from the background task in Welcome_Load.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.txt_Mobile.Text = "账户：" + info.UserInfo.mobile;
                    this.txt_RegTime.Text = "注册时间：" + info.UserInfo.CreatedTime;
                    // Names shorter than three characters are wrapped in fixed text before and
                    // after; a name of three or more characters is shown as is. A null Name throws
                    // here.
                    this.txtRole.Text = info.UserInfo.Name.Length < 3 ? ("志" +info.UserInfo.Name +"看不见你")  :  info.UserInfo.Name;
                    // Only expiry dates after 1 January 2021 count as a membership; anything
                    // earlier, including DateTime.MinValue, shows the no-authorisation text.
                    this.txtWanInfo.Text = info.UserInfo.VipEndDate > new DateTime(2021, 1, 1) ? info.UserInfo.VipEndDate.ToString() : "暂无授权";
                    // One fixed mobile value is shown in red; any other number keeps the label's
                    // current colour.
                    this.txt_Mobile.ForeColor = info.UserInfo.mobile == "13333333333" ? Color.Red : txt_Mobile.ForeColor;

                    if (info.UserInfo.UserNodeInfo!=null) {
                        this.btn_Upgrade.Text = info.UserInfo.UserNodeInfo.Name;
                    }
                   
                }));


            }

        }

        void GetWanIPAddress()
        {

        }

        void SetMoneyVisbal()
        {

        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is generated while the stored mobile number is null or empty.
            var url = GData.QrCodeLink + GData.MobileNumber;
            if (string.IsNullOrEmpty(GData.MobileNumber))
            {
                return;
            }

            var qr = QrHelper.create(url);

            this.pictureBox1.Image = qr;
        }

        /// <summary>
        /// 刷新用户信息
        /// </summary>
        public void RefreshUserInfo()
        {
            // Credentials default to empty strings when the keys are missing. On a failed login
            // the cache is left untouched, but the statistics are still reloaded.
            var user = UserCenterService.UserLogin(Inifile.INIGetStringValue(GData.SysConfigPath, "SquareConf", "User", ""),
                    Inifile.INIGetStringValue(GData.SysConfigPath, "SquareConf", "Pass", ""), null);
            if (user.Code == 0)
            {
                UserCenterService._userLoginCache = user;
                GData.SaveGlobalDto(user.Info);
            }

            this.LoadAccountStatics();
        }

        public void RefCode()
        {
            // The new machine code replaces the account text in the mobile label until the next
            // load.
            var code = LicenceHelper.createNewMachinCode();

            this.txt_Mobile.Text = code;
        }

        private void btn_Upgrade_Click(object sender, EventArgs e)
        {
            (new UserCenter_Upgrade() { StartPosition = FormStartPosition.CenterParent }).ShowDialog();
        }

        private void txt_MyCode_Click(object sender, EventArgs e)
        {
            // This prefix is overwritten by the next assignment, so the label ends up holding only
            // the machine code.
            this.txt_Mobile.Text += "收徒码：";


            // 系统环境
            this.txt_Mobile.Text = EnviromentHelper.GetMachineCode();



        }

        void KeepOnlineRquest()
        {

        }




        void KeepOnlineOk()
        {

        }

        private void btnWithdrawflow_Click(object sender, EventArgs e)
        {
            var url = GData._setting.Api + "/remoteControl/suser/";
            OpenLink(url, GData.user);
        }

        private void materialLabel12_Click(object sender, EventArgs e)
        {

        }

        private void btnMyRecommend_Click(object sender, EventArgs e)
        {

        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Passing nulls is fine because Welcome_Load never reads its arguments; both
            // background tasks run again.
            this.Welcome_Load(null, null);


        }

        private void btnMyRecommend_Click_1(object sender, EventArgs e)
        {
            Process.Start("https://recommend.example");


        }
    }
}
