/*
 * 扫码添加抖音账号：显示后台给的登录二维码，每秒查一次是否已扫码；扫码后换取登录 Cookie，
 * 查出抖音号存入本地账号并关闭窗口（DialogResult.OK）。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.TKSDK.DYHelper;

namespace TikTokHelper.MyForms.DOUYIN
{
    public class Form_DouyinQrcodeLogin : MetroFormBase
    {
        private PictureBox pictureBox1;
        private Label labStatus;
        private Timer timerCheck;
        private QrCode qrCode;

        /// <summary>
        /// 当前二维码的令牌
        /// </summary>
        public string Token => this.qrCode?.Token;

        public Form_DouyinQrcodeLogin()
        {
            this.pictureBox1 = new PictureBox { Name = "pictureBox1", SizeMode = PictureBoxSizeMode.Zoom, Location = new System.Drawing.Point(40, 60), Size = new System.Drawing.Size(220, 220) };
            this.labStatus = new Label { Name = "labStatus", Text = "请用抖音App扫码", Location = new System.Drawing.Point(40, 290), Size = new System.Drawing.Size(220, 23) };
            this.timerCheck = new Timer { Interval = 1000 };
            this.timerCheck.Tick += new EventHandler(this.timerCheck_Tick);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labStatus);
            this.Name = "Form_DouyinQrcodeLogin";
            this.Text = "扫码添加账号";
            this.ClientSize = new System.Drawing.Size(300, 330);
            this.Shown += new EventHandler(this.Form_DouyinQrcodeLogin_Shown);
            this.FormClosed += (s, e) => this.timerCheck.Stop();
        }

        private void Form_DouyinQrcodeLogin_Shown(object sender, EventArgs e)
        {
            this.qrCode = new QrCode();
            this.pictureBox1.Image = this.qrCode.GetQrCode();
            if (this.pictureBox1.Image == null)
            {
                this.labStatus.Text = "二维码获取失败";
                return;
            }
            this.timerCheck.Start();
        }

        private void timerCheck_Tick(object sender, EventArgs e)
        {
            var check = new QrCodeCheck(this.qrCode.Token, this.qrCode.Passport_Csrf_Token, this.qrCode.Passport_Csrf_Token_Default);
            if (!check.DoCheckScan())
            {
                this.labStatus.Text = check.StatusMsg;
                return;
            }
            this.timerCheck.Stop();
            var getCookie = new QrCodeGetCooke(check.NextUrl, check.NextCookiesDic);
            if (!getCookie.GetUserCookies())
            {
                this.labStatus.Text = "登录失败，请重新扫码";
                return;
            }
            var cookie = string.Join(";", getCookie.UserCookies.Select(kv => kv.Key + "=" + kv.Value));
            var ret = ApiHelpers.PostToServer(new SortedDictionary<string, string> { { "cookies", cookie } }, "douyin_GetAccountInfo");
            if (ret.Code != "200")
            {
                this.labStatus.Text = ret.Msg;
                return;
            }
            BLLFactory.Instance.MyAccountListBLL.AddAccount(ret.MsgPack["uid"].ToString(), "", cookie);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
