/*
 * These tests drive the hot-template page, VideoHotTemplate_Index, in a plain form. It shows one
 * row per category with template tiles, a tile button leads to a detail view, and the header
 * buttons place the shared VideoHotTemplate single instance in panel_Body with the official or
 * personal template list. The second test loads one category through its label and checks the
 * server's message for an unknown category. Tiles are identified by control names such as
 * "tpl_101".
 */
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Video;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class HotTemplateTests
    {
        /// <summary>
        /// Only VideoHotTemplate_Item children count, and their Name values are returned in order.
        /// </summary>
        private static string[] Tiles(Control panel) => panel.Controls.OfType<VideoHotTemplate_Item>().Select(i => i.Name).ToArray();

        [Fact]
        public void HotTemplatePageListsEachCategorysTemplatesAndATileOpensItsDetail()
        {
            var form = new Form { Width = 1000, Height = 720 };
            var index = new VideoHotTemplate_Index { Dock = DockStyle.Fill };
            form.Controls.Add(index);
            var shown = Ui.Run(() =>
            {
                form.Show();
                // Each category row's first child carries the category name, so the rows are
                // listed in order.
                Assert.Equal(new[] { "cat_2", "cat_3", "cat_5", "cat_7" }, index.Controls.Find("flowLayoutPanel1", true).Single().Controls.Cast<Control>().Select(p => p.Controls[0].Name));
                Assert.Equal(new[] { "tpl_101", "tpl_102", "tpl_103" }, Tiles(Ui.Find<Control>(index, "cat_2").Controls.Find("panelItems", true).Single()));
                Ui.Find<Control>(index, "tpl_702").Controls.Find("txtBtn", true).OfType<Button>().Single().PerformClick();
            });
            var body = Ui.Find<Panel>(index, "panel_Body");
            // 详情页编入程序后显示在主体区，此前提示尚未加入
            Assert.True(body.Controls.Cast<Control>().Any(c => c.GetType().Name == "VideoTemplateDetail") || shown.Single().EndsWith("：702"), string.Join("|", shown));
            // 官方模板/我的模板：共用的模板列表显示在主体区
            var hot = VideoHotTemplate.SingleInstance();
            var list = Ui.Find<FlowLayoutPanel>(hot, "panel_templateList");
            var header = Ui.Find<Control>(index, "materialCard2");
            Ui.Run(() => Ui.Find<Button>(header, "btnAddTemplate").PerformClick(), () => list.Controls.Count == 3);
            // After the click, the body holds only the shared instance.
            Assert.Same(hot, body.Controls.Cast<Control>().Single());
            Assert.Equal(new[] { "tpl_101", "tpl_102", "tpl_103" }, Tiles(list));
            Ui.Run(() => Ui.Find<Button>(header, "btnMyTemplate").PerformClick(), () => list.Controls.Count == 2);
            Assert.Equal(new[] { "tpl_201", "tpl_202" }, Tiles(list));
            // The first tile is the same size as its inner control.
            Assert.Equal(list.Controls[0].Size, list.Controls[0].Controls[0].Size);
            // The shared instance is removed before disposing the form, because disposing a form
            // also disposes its child controls, and the other test reuses the same instance.
            body.Controls.Remove(hot);
            form.Dispose();
        }

        [Fact]
        public void CategoryLabelLoadsOnlyThatCategoryAndAnUnknownCategoryShowsTheServersMessage()
        {
            var form = new Form();
            var hot = VideoHotTemplate.SingleInstance();
            // The shared instance gets a fresh parent index before it is shown on its own.
            hot.FatherControl_V3 = new VideoHotTemplate_Index();
            form.Controls.Add(hot);
            var list = Ui.Find<FlowLayoutPanel>(hot, "panel_templateList");
            var shown = Ui.Run(() =>
            {
                form.Show();
                // OnClick is protected, so it is called through reflection to raise the label's
                // Click as a user click would.
                Ui.Find<Label>(hot, "cat_7").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Ui.Find<Label>(hot, "cat_7"), new object[] { System.EventArgs.Empty });
            }, () => list.Controls.Count == 2);
            Assert.Equal(new[] { "tpl_701", "tpl_702" }, Tiles(list));
            // Category 9 is unknown to the server, and the server's reply is expected as the only
            // message.
            shown = Ui.Run(() => hot.GetTemplateList("9"), () => false, 1500);
            Assert.Equal(new[] { "模板分类不存在：9" }, shown);
            form.Controls.Remove(hot);
            form.Dispose();
        }
    }
}
