/*
 * Shows the user's registration invite code and lets them change either their chosen number or
 * their recommend code. On load it fills the labels from AppSetting and UserConfig, then asks the
 * server on a background task whether the recommend code may be changed. The create button is
 * enabled only if the server allows it. Each change button disables itself and calls ApiService on
 * a worker task. It marshals the label update back through Invoke and re-enables itself whatever
 * the outcome. Closing the form asks the opening PersonalIndex to refresh.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.Personal;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class MyRecommendCode : BaseModalForm
    {
        /// <summary>
        /// Set by the opener; when it is null, closing the form notifies no one.
        /// </summary>
        private PersonalIndex _senderControl = null;
        public PersonalIndex SenderControl
        {
            get => this._senderControl;
            set => this._senderControl = value;
        }

        public MyRecommendCode()
        {
            InitializeComponent();
        }

        private void MyRecommendCode_Load(object sender, EventArgs e)
        {
            // Stays off until the permission check answers, and stays off if the server returns
            // anything but 200, because allow starts as false.
            btnCreateCode.Enabled = false;

            this.label1.Text = AppSetting.RegInviteCode ?? string.Empty;
            this.txtNiceNumber.Text = AppSetting.NiceNumber ?? string.Empty;
            this.materialLabel1.Text = AppSetting.RegInviteCode == null ? "暂无" : "注册时长";
            // Falls back to the current time when the account has no creation time.
            this.metroLabel_Time.Text = DateTimeHelper.GetDateTextByUTC(UserConfig.UserInfo.CreateDateTime ?? DateTime.Now);

            var that = this;
            // Runs off the UI thread, so every control change below goes through Invoke on the
            // form.
            Task.Run(() =>
            {
                JObject rr = ApiService.AppSettings("AllowChangeMyRecommendedCode");
                int code = ToolHelper.ToInt32(rr["code"]);
                bool allow = false;
                if (code == 200)
                    allow = ToolHelper.ToBoolean(rr["data"]["value"]);

                that.Invoke(new Action(() =>
                {
                    btnCreateCode.Enabled = allow;
                }));
            });
        }

        private void btnNiceNumber_Click(object sender, EventArgs e)
        {
            // Trimmed, so input made only of spaces counts as empty.
            var newNumber = this.txtNiceNumber.Text.Trim();
            if (string.IsNullOrEmpty(newNumber))
            {
                SnackBarMessage.Show("你还未输入新的选号", SnackBarMessage.LENGTH_SHORT);
                return;
            }
            // Blocks a second request while one is running; both the success and the failure
            // branch re-enable it at the end of the task.
            btnNiceNumber.Enabled = false;

            Task.Run(() =>
            {
                JObject rr = ApiService.ChangeUserNiceNumber(newNumber);
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    this.label1.Invoke(new Action(() =>
                    {
                        this.label1.Text = newNumber;
                    }));
                    SnackBarMessage.Show("更改我的选号成功");
                }
                else
                {
                    SnackBarMessage.Show(rr["message"]?.ToString() ?? string.Empty);
                }
                this.btnNiceNumber.Invoke(new Action(() =>
                {
                    btnNiceNumber.Enabled = true;
                }));
            });
        }

        private void btnCreateCode_Click(object sender, EventArgs e)
        {
            // Reads the same text box as the number change, untrimmed, so surrounding spaces count
            // toward the 20-character limit and are sent to the server.
            var mk = this.txtNiceNumber.Text;
            if (string.IsNullOrEmpty(mk))
            {
                SnackBarMessage.Show("请输入邀请码");
                return;
            }
            // Example: a 21-character entry stops here, while exactly 20 characters goes through.
            if (mk.Length > 20)
            {
                SnackBarMessage.Show("邀请码的长度不能超过20个字符");
                return;
            }

            btnCreateCode.Enabled = false;
            Task.Run(() =>
            {
                JObject rr = ApiService.ChangeUserRecommendCode(mk);
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    this.label1.Invoke(new Action(() =>
                    {
                        this.label1.Text = mk;
                    }));
                    SnackBarMessage.Show("更改我的推荐号成功");
                }
                else
                {
                    SnackBarMessage.Show(rr["message"]?.ToString() ?? string.Empty);
                }
                // Runs after either branch, so the button always comes back once the server
                // answers.
                this.btnCreateCode.Invoke(new Action(() =>
                {
                    btnCreateCode.Enabled = true;
                }));
            });
        }

        private void MyRecommendCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null-conditional call lets the form be shown without an opener.
            _senderControl?.RefeshModifyeRcommend();
        }
    }
}
