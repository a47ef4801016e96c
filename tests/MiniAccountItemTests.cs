/*
 * Builds an account selection panel holding two mini account tags, clicks the remove button on the
 * first tag, and checks three results: that tag is disposed, only the second tag is left in the
 * flow, and the panel's count label now reads one.
 */
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Accounts;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class MiniAccountItemTests
    {
        [Fact]
        public void RemovingAnAccountTagTakesItOutAndRecountsThePanel()
        {
            var panel = new AccountSelectPanel();
            var form = Ui.Host(panel);
            var flow = Ui.Find<FlowLayoutPanel>(panel, "flowAccounts");
            // Each tag's DouYinId is its index, 0 and 1. ParentObj points back at the panel, which
            // is how the remove button can reach the panel to recount it.
            var tags = new[] { "甲", "乙" }.Select((n, i) => new MiniAccountItem { ParentObj = panel, DouYinId = i, DouYinName = n }).ToArray();
            flow.Controls.AddRange(tags);
            panel.RefreshCount();
            Ui.Find<Button>(tags[0], "btnRemoveSelf").PerformClick();
            Assert.True(tags[0].IsDisposed);
            Assert.Equal("乙", flow.Controls.OfType<MiniAccountItem>().Single().DouYinName);
            Assert.Equal("已选 1 个账号", Ui.Find<Label>(panel, "lblCount").Text);
            form.Close();
        }
    }
}
