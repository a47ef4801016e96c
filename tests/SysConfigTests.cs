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
            using (Ui.Host(info))
            {
                var loading = Ui.Find<Label>(info, "labLoading");
                Ui.Run(Ui.Find<Button>(info, "btnGetComputerInfo").PerformClick, () => loading.Visible);
                Assert.True(Ui.Pump(() => !loading.Visible));
                Assert.Equal(System.Net.Dns.GetHostName(), Ui.Find<Label>(info, "labComputerName").Text);
                Assert.Equal(Environment.UserName, Ui.Find<Label>(info, "labUser").Text);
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
                    Assert.Equal(MaterialSkin.MaterialSkinManager.Themes.DARK, MaterialSkin.MaterialSkinManager.Instance.Theme);
                }
                using (var host = Ui.Host(new SysTheme()))
                {
                    Assert.True(Ui.Find<RadioButton>(host, "radThmeDark").Checked);
                    Assert.Equal(MaterialSkin.MaterialSkinManager.Themes.DARK, MaterialSkin.MaterialSkinManager.Instance.Theme);
                }
            }
            finally
            {
                using (var host = Ui.Host(new SysTheme()))
                {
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
    }
}
