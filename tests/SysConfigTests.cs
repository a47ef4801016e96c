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
    }
}
