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
    }
}
