/*
 * Tests the system settings parts: gathering computer facts, the theme choice, the performance
 * settings and the keys saved by the volcengine part. Each settings test saves through one hosted
 * instance, then opens a new instance to check that the saved value shows. config.ini is restored
 * from its read-back text, or the change is undone, in finally. The theme test ends on the light
 * theme because MaterialSkinManager.Instance is shared by the whole process.
 */
using System;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.SysConfig;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class SysConfigTests
    {
        [Fact]
        public void CollectButtonShowsTheComputerFactsAndEndsTheLoadingLabel()
        {
            var info = new ComputerInfo();
            Control.CheckForIllegalCrossThreadCalls = true; // as on Windows under a debugger: labels written from a worker thread throw
            try
            {
                using (Ui.Host(info))
                {
                    var loading = Ui.Find<Label>(info, "labLoading");
                    // The loading label must turn visible after the click and then hide again once
                    // the facts are filled in.
                    Ui.Run(Ui.Find<Button>(info, "btnGetComputerInfo").PerformClick, () => loading.Visible);
                    Assert.True(Ui.Pump(() => !loading.Visible));
                    Assert.Equal(System.Net.Dns.GetHostName(), Ui.Find<Label>(info, "labComputerName").Text);
                    Assert.Equal(Environment.UserName, Ui.Find<Label>(info, "labUser").Text);
                    // The display text must start with the platform and the major and minor
                    // version followed by a dot, so the later version parts may vary.
                    Assert.StartsWith($"{Environment.OSVersion.Platform} {Environment.OSVersion.Version.Major}.{Environment.OSVersion.Version.Minor}.", Ui.Find<Control>(info, "txtDisplayInfo").Text);
                }
            }
            finally
            {
                // Set back to false afterwards so later tests run without the cross-thread check.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void ChoosingDarkAppliesAndStoresItAndReopeningShowsIt()
        {
            try
            {
                using (var host = Ui.Host(new SysTheme()))
                {
                    Ui.Run(Ui.Find<RadioButton>(host, "radThmeDark").PerformClick);
                    // Clicking Dark changes the shared skin manager at once.
                    Assert.Equal(MaterialSkin.MaterialSkinManager.Themes.DARK, MaterialSkin.MaterialSkinManager.Instance.Theme);
                }
                using (var host = Ui.Host(new SysTheme()))
                {
                    // A fresh SysTheme must show Dark checked, which shows the choice was stored
                    // and not only applied.
                    Assert.True(Ui.Find<RadioButton>(host, "radThmeDark").Checked);
                    Assert.Equal(MaterialSkin.MaterialSkinManager.Themes.DARK, MaterialSkin.MaterialSkinManager.Instance.Theme);
                }
            }
            finally
            {
                using (var host = Ui.Host(new SysTheme()))
                {
                    // Clicking the light button in finally leaves later tests on the light theme.
                    Ui.Run(Ui.Find<RadioButton>(host, "radThemeLit").PerformClick);
                }
            }
        }

        [Fact]
        public void PerformanceModeAndSpeedAreSavedAndShownOnReopening()
        {
            var ini = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var original = System.IO.File.ReadAllText(ini);
            try
            {
                using (var host = Ui.Host(new sysPerformance()))
                {
                    // Index 1 is saved with materialButton1. The speed box is only ticked, with no
                    // save click after it, yet the reopen check expects it kept.
                    Ui.Find<ComboBox>(host, "combox1").SelectedIndex = 1;
                    Assert.Equal(new[] { "保存设置，下次启动时将按此配置运行" }, Ui.Run(Ui.Find<Button>(host, "materialButton1").PerformClick));
                    Ui.Find<CheckBox>(host, "chkSpeedSoftware").Checked = true;
                }
                using (var host = Ui.Host(new sysPerformance()))
                {
                    Assert.Equal(1, Ui.Find<ComboBox>(host, "combox1").SelectedIndex);
                    Assert.True(Ui.Find<CheckBox>(host, "chkSpeedSoftware").Checked);
                }
            }
            finally
            {
                System.IO.File.WriteAllText(ini, original);
            }
        }

        [Fact]
        public void VolcengineKeysArePostedSavedAndShownOnReopening()
        {
            var ini = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var original = System.IO.File.ReadAllText(ini);
            try
            {
                GData.SaveGlobalDto(new Enitys.account.AccountDto()); // 登录后留下的本地账户
                using (var host = Ui.Host(new volcengine()))
                {
                    Ui.Find<TextBox>(host, "txtAppId").Text = "app-42";
                    Ui.Find<TextBox>(host, "txtAccessToken").Text = "token-42";
                    Assert.Equal(new[] { "保存成功" }, Ui.Run(Ui.Find<Button>(host, "btnSavevolcengine").PerformClick));
                }
                // The keys go to a JSON file under ./ServiceProvider, relative to the working
                // directory, and finally deletes that file.
                Assert.Contains("app-42", System.IO.File.ReadAllText("./ServiceProvider/volcengine.Json"));
                using (var host = Ui.Host(new volcengine()))
                {
                    Assert.Equal("app-42", Ui.Find<TextBox>(host, "txtAppId").Text);
                    Assert.Equal("token-42", Ui.Find<TextBox>(host, "txtAccessToken").Text);
                }
            }
            finally
            {
                // config.ini is put back and the JSON file removed even when an assertion fails.
                System.IO.File.WriteAllText(ini, original);
                System.IO.File.Delete("./ServiceProvider/volcengine.Json");
            }
        }
    }
}
