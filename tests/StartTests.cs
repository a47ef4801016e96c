/*
 * Covers start-up: bringing the running entrance window forward on a second launch, opening both
 * sign-in windows, the card-key and account sign-ins that the fixture's server refuses,
 * remembering a card key, and the version check. The remember test reads the whole of config.ini
 * first and writes it back in finally, so the saved login does not reach later tests. Refused
 * sign-ins are checked both by the message shown and by no main window being open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        [Fact]
        public void SecondLaunchBringsTheRunningWindowForward()
        {
            using (var entrance = new Form_Entrance())
            {
                entrance.Show();
                // Minimizing first makes the restore to Normal observable.
                entrance.WindowState = FormWindowState.Minimized;
                // While the entrance is open, the ShowThisWindow action must succeed and restore
                // the window.
                Ui.Run(() => Assert.True(CommonFuncs.OptionActionFromOtherWay("ShowThisWindow")), () => entrance.WindowState == FormWindowState.Normal);
                Assert.Equal(FormWindowState.Normal, entrance.WindowState);
                entrance.Close();
            }
            // Once the entrance has closed, the same action returns false because no window is
            // left to show.
            Assert.False(CommonFuncs.OptionActionFromOtherWay("ShowThisWindow"));
        }

        [Fact]
        public void EntranceOpensBothSignInWindows()
        {
            using (var entrance = new Form_Entrance())
            {
                entrance.Show();
                Ui.Run(() =>
                {
                    // Both buttons are clicked, and each must leave exactly one sign-in window
                    // open alongside the other.
                    Ui.Find<Button>(entrance, "btnLoginV2").PerformClick();
                    Ui.Find<Button>(entrance, "btnLoginV1").PerformClick();
                });
                var v2 = Application.OpenForms.OfType<User_Login>().Single();
                var v1 = Application.OpenForms.OfType<MyForms.DOUYIN.Login>().Single();
                Assert.True(v2.Visible && v1.Visible);
                // The sign-in windows are closed before the entrance so none is left in
                // Application.OpenForms for the Single lookups of later tests.
                v2.Close();
                v1.Close();
                entrance.Close();
            }
        }

        [Fact]
        public void CardKeySignInRefusesEmptyFieldsAndTheServerRefusesFilledOnes()
        {
            using (var login = new User_Login())
            {
                login.Show();
                var account = Ui.Find<TextBox>(login, "txtUserAcount");
                var card = Ui.Find<TextBoxBase>(login, "txtPassword");
                var button = Ui.Find<Button>(login, "btnLogin");
                // Checks run in order: an empty account is refused first, then an empty card key,
                // and the server answers only once both are filled.
                Assert.Equal(new[] { "请先输入正确的账号" }, Ui.Run(button.PerformClick));
                account.Text = "demo";
                Assert.Equal(new[] { "请先输入正确的卡密" }, Ui.Run(button.PerformClick));
                card.Text = "ABCD-1234";
                Assert.Equal(new[] { "卡密无效或已过期，请联系客服" }, Ui.Run(button.PerformClick));
                // No Index window may open after the refusal.
                Assert.False(Application.OpenForms.OfType<Index>().Any());
            }
        }

        [Fact]
        public void RememberedCardKeyIsWrittenAtTheSuccessStepAndTicksTheBoxNextTime()
        {
            var ini = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var original = File.ReadAllText(ini);
            try
            {
                using (var login = new User_Login())
                {
                    // Ticking the box is what makes SaveLogin store the key. The form is never
                    // shown here, and the private SaveLogin is reached by reflection with the
                    // account and card key.
                    Ui.Find<CheckBox>(login, "chk_SavePassword").Checked = true;
                    // 登录成功之后的一步（服务器总是拒绝登录）
                    typeof(User_Login).GetMethod("SaveLogin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(login, new object[] { "demo", "ABCD-1234" });
                }
                var helper = new IniFileHelper("config.ini");
                // The Login section must hold the remember flag, the account and the card key
                // under the keys Login, UId and Pwd.
                Assert.Equal(new[] { "true", "demo", "ABCD-1234" }, new[] { "Login", "UId", "Pwd" }.Select(k => helper.IniReadValue("Login", k)));
                using (var login = new User_Login())
                {
                    // 打开时勾上并用保存的卡密自动登录（被服务器拒绝）
                    Assert.Equal(new[] { "卡密无效或已过期，请联系客服" }, Ui.Run(login.Show, () => Ui.Find<CheckBox>(login, "chk_SavePassword").Checked));
                    Assert.True(Ui.Find<CheckBox>(login, "chk_SavePassword").Checked);
                    // The remembered account is also filled back into the account box.
                    Assert.Equal("demo", Ui.Find<TextBox>(login, "txtUserAcount").Text);
                }
            }
            finally
            {
                // Restoring the whole file removes the saved account and card key.
                File.WriteAllText(ini, original);
            }
        }

        [Fact]
        public void AccountSignInIsRefusedByTheServer()
        {
            using (var login = new MyForms.DOUYIN.Login())
            {
                login.Show();
                Ui.Find<TextBox>(login, "txtLoginUserName").Text = "demo";
                Ui.Find<TextBox>(login, "txtLoginUserPwd").Text = "secret";
                // Only the refusal message may appear, and Form_Main must not open.
                Assert.Equal(new[] { "登录失败：账号或密码错误" }, Ui.Run(Ui.Find<Button>(login, "btnLogin").PerformClick));
                Assert.False(Application.OpenForms.OfType<Form_Main>().Any());
            }
        }

        [Fact]
        public void VersionCheckAsksTheServer()
        {
            var info = BaseSystem.API.GetVersionInfo();
            Assert.True(info.Success);
            // The server reports the same version as the local build.
            Assert.Equal(BaseSystem.LocalVersion, info.Version);
            Assert.Null(API.RegisterLogin.CheckUpdate(BaseSystem.LocalVersion, 0));
            Assert.Equal(BaseSystem.LocalVersion, API.RegisterLogin.CheckUpdate("0.9.0.0", 0).Version);
        }
    }
}
