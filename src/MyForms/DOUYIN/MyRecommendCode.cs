/*
 * Shows the referral details of the user held by a Welcome control and lets that user ask a member
 * portal to generate a referral code or register a chosen nice number. Both requests send the
 * user's Id as a query string, read the reply as a ResultBase and look at its status flag. On
 * success they ask the Welcome control to reload the user and then close the form. When the user
 * closes the window it is hidden instead, so the same instance can be shown again.
 */
using System;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using TikTokHelper.Enitys;
using MetroFramework;
using MetroFramework.Controls;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class MyRecommendCode : MetroFormBase
    {
        /// <summary>
        /// Must be set before the form is used. Every handler checks it and its User for null and
        /// does nothing otherwise. The form also calls RefreshUserInfo on it after a successful
        /// request.
        /// </summary>
        public Welcome SenderControl { get; set; }


        public MyRecommendCode()
        {
            InitializeComponent();
        }

        private void MyRecommendCode_Load(object sender, EventArgs e)
        {
            // Without a sender or a user, the labels keep their designer text.
            if (this.SenderControl != null && this.SenderControl.User != null)
            {
                btnReferrer.Text = this.SenderControl.User.Referrer;
                label1.Text = this.SenderControl.User.Code;
                // The nice-number button is shown only when IsNice is exactly 0; any other value
                // hides it.
                btnNiceNumber.Visible = this.SenderControl.User.IsNice == 0;

                this.metroLabel_Time.Text = "手机号用户：" + this.SenderControl.User.Account + "    使用期限：" + this.SenderControl.User.Expired + "     [非AM用户勿续费]";
            }
        }

        private void btnCreateCode_Click(object sender, EventArgs e)
        {
            if (this.SenderControl != null && this.SenderControl.User != null)
            {
                string str_uid = this.SenderControl.User.Id;
                // An empty Id skips the request and shows no message at all.
                if (!string.IsNullOrEmpty(str_uid))
                {
                    string url = $"http://member-portal.example/douyin/activeDouYinApp.aspx?uid={HttpUtility.UrlEncode(str_uid)}";
                    string reqResult = HttpHelper.SpecialHttpRequest(url);
                    if (!string.IsNullOrEmpty(reqResult))
                    {
                        ResultBase ret = null;
                        // Malformed JSON is swallowed here, so ret stays null and the code falls
                        // through to the same failure message as an empty reply.
                        try
                        {
                            ret = JsonConvert.DeserializeObject<ResultBase>(reqResult);
                        }
                        catch (JsonException)
                        {
                        }
                        if (ret != null)
                        {
                            if (ret.status)
                            {
                                MessageBoxHelp.ShowMessageBoxWarring("生成成功，如有问题请双击获取生成的推荐码");
                                this.SenderControl.RefreshUserInfo();
                                this.Close();
                                return;
                            }
                        }
                    }
                    // Shown for an empty reply, unparsable JSON, a null result or a false status.
                    MessageBoxHelp.ShowMessageBoxWarring("没有获取到正确的数据");
                }
            }
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Copies whatever referrer text Load put on the button.
            Clipboard.SetDataObject(this.btnReferrer.Text);
            MessageBoxHelp.ShowMessageBoxWarring("复制成功...");
        }

        private void MyRecommendCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is cancelled and turned into a hide; other close
            // reasons let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void btnNiceNumber_Click(object sender, EventArgs e)
        {
            if (this.SenderControl != null && this.SenderControl.User != null)
            {
                string str_uid = this.SenderControl.User.Id;
                if (!string.IsNullOrEmpty(str_uid))
                {
                    // The trimmed input is checked here, and it is trimmed again when the URL is
                    // built.
                    string txtnum = this.txtNiceNumber.Text.Trim();
                    if (string.IsNullOrEmpty(txtnum))
                    {
                        MessageBoxHelp.ShowMessageBoxWarring("请先输入靓号");
                        this.txtNiceNumber.Focus();
                        return;
                    }


                    string url = $"http://member-portal.example/douyin/NiceNumber.aspx?uid={HttpUtility.UrlEncode(str_uid)}&num={HttpUtility.UrlEncode(this.txtNiceNumber.Text.Trim())}";
                    string reqResult = HttpHelper.SpecialHttpRequest(url);
                    if (!string.IsNullOrEmpty(reqResult))
                    {
                        // This parse is not wrapped in a try, unlike the create-code path, so a
                        // malformed reply raises out of the click handler.
                        ResultBase ret = JsonConvert.DeserializeObject<ResultBase>(reqResult);
                        if (ret != null)
                        {
                            if (ret.status)
                            {
                                MessageBoxHelp.ShowMessageBoxWarring("生成成功，如有问题请双击获取生成的推荐码");
                                this.SenderControl.RefreshUserInfo();
                                this.Close();
                                return;
                            }
                        }
                    }
                    MessageBoxHelp.ShowMessageBoxWarring("没有获取到正确的数据");
                }
            }
        }
    }
}
