/*
 * Drives the sign-up, password-reset, mobile-binding and account sign-in screens against the
 * fixture's server, and takes each SMS code from that server instead of a phone. The UI tests find
 * child controls by name, fill in text, click buttons and compare the notices or messages that
 * follow. Each test uses its own mobile number, so the code read back for a number is the one that
 * test asked for.
 */
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Forms;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class RegisterTests
    {
        private readonly ServerFixture fixture;

        public RegisterTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Only controls placed directly on the form are searched, because Controls.OfType looks
        /// just one level deep, so a snack bar nested inside the Register part would not be found.
        /// </summary>
        private static string[] Notices(Form form) => form.Controls.OfType<MaterialSnackBar>().Select(n => n.Text).ToArray();

        [Fact]
        public void RegisterSendsTheSmsCodeAndRegistersWithIt()
        {
            Assert.NotNull(fixture.Server);
            using (var host = new Form())
            {
                var register = new Register { Dock = DockStyle.Fill };
                host.Controls.Add(register);
                host.Show();
                var mobile = "13800138000";
                Ui.Find<TextBox>(register, "txtRegMobile").Text = mobile;
                Ui.Run(Ui.Find<Button>(register, "btnSendSms").PerformClick, () => Notices(host).Any());
                // Equal requires exactly this one notice, so no other notice may have been shown
                // on the host since it opened.
                Assert.Equal(new[] { "验证码已发送至 " + mobile }, Notices(host));

                Ui.Find<TextBox>(register, "txtVerifyCode").Text = fixture.Server.CodeSentTo(mobile);
                Ui.Find<TextBox>(register, "txtRegPwd").Text = "123456";
                // This differs from the first password so the mismatch notice appears; the lines
                // below correct it and then register for real.
                Ui.Find<TextBox>(register, "txtRegPwd2").Text = "654321";
                Ui.Run(Ui.Find<Button>(register, "btnRegister").PerformClick);
                // Contains is used rather than Equal because notices from earlier clicks stay on
                // the host.
                Assert.Contains("两次密码不一样", Notices(host));
                Ui.Find<TextBox>(register, "txtRegPwd2").Text = "123456";
                Ui.Run(Ui.Find<Button>(register, "btnRegister").PerformClick);
                Assert.Contains("账号：" + mobile + "注册成功", Notices(host));
                // A second registration with the same code is expected to be refused as a wrong
                // code, so a code is accepted once.
                Ui.Run(Ui.Find<Button>(register, "btnRegister").PerformClick);
                Assert.Contains("验证码错误", Notices(host));
            }
        }

        [Fact]
        public void ForgetPasswordSendsTheSmsCodeAndResetsWithItOnce()
        {
            using (var host = Ui.Host(new V2.Parts.User.Part_ForgetPassword()))
            {
                var mobile = "13600136000";
                Ui.Find<TextBox>(host, "ForgetMobile").Text = mobile;
                Assert.Empty(Ui.Run(Ui.Find<Button>(host, "btnForgetSendSms").PerformClick, () => fixture.Server.CodeSentTo(mobile) != null));
                // Half a second passes before Enabled is read, so the countdown that the send
                // starts is already running.
                Ui.Pump(() => false, 500);
                Assert.False(Ui.Find<Button>(host, "btnForgetSendSms").Enabled); // the countdown goes on once the code is sent
                Ui.Find<TextBox>(host, "ForgetCode").Text = fixture.Server.CodeSentTo(mobile);
                Ui.Find<TextBox>(host, "ForgetPwd").Text = "abcdef";
                // The code resets the password once, and the same click again gets the wrong-code
                // reply.
                Assert.Equal(new[] { "密码已重置" }, Ui.Run(Ui.Find<Button>(host, "btnForget").PerformClick));
                Assert.Equal(new[] { "验证码错误" }, Ui.Run(Ui.Find<Button>(host, "btnForget").PerformClick));
            }
        }

        [Fact]
        public void BindingAMobileChecksTheCodeAndIsRefusedForAnUnknownCardKey()
        {
            var mobile = "13900139000";
            Assert.True(API_Helper.SendSms(mobile).Success);
            // A malformed code is refused before the card key is looked at. With the real code,
            // the call gets as far as the card-key check, fails there and reports through the out
            // error.
            Assert.Equal("验证码错误", API_Helper.BindUserMoble(out string error, "ABCD-1234", mobile, "000000x").Message);
            var result = API_Helper.BindUserMoble(out error, "ABCD-1234", mobile, fixture.Server.CodeSentTo(mobile));
            Assert.False(result.Success);
            Assert.Equal("卡密不存在，无法绑定手机号", error);
        }
    
        [Fact]
        public void AccountSignInWindowSendsTheSmsCodeOnlyToAValidMobile()
        {
            using (var login = new MyForms.DOUYIN.Login())
            {
                login.Show();
                Ui.Find<TabControl>(login, "tabUserLogin").SelectedIndex = 1;
                var mobile = Ui.Find<TextBox>(login, "txtRegMobile");
                var send = Ui.Find<Button>(login, "btnSendSms");
                mobile.Text = "12345";
                Assert.Equal(new[] { "输入的手机号格式不正确！" }, Ui.Run(send.PerformClick));
                mobile.Text = "13700137000";
                Assert.Empty(Ui.Run(send.PerformClick, () => fixture.Server.CodeSentTo("13700137000") != null));
                // A send to a valid mobile is expected to hide the send button.
                Assert.False(send.Visible);
            }
        }
    }
}
