/*
 * These tests drive the goods catalogue part, GoodIndex, hosted in a form, and the
 * SelectDouYinGoods form, both fed by the server from ServerFixture. They check the first page of
 * 10 goods out of 12, three categories, paging, choosing a category, and the price-range filter,
 * including its refusal of an empty range. Every assertion reads the tile texts in panel_Goods
 * through the Goods helper.
 */
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms.Accounts;
using TikTokHelper.V2.Parts.Goods;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class GoodsTests
    {
        private readonly ServerFixture fixture;
        public GoodsTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// This returns the Text of each child of panel_Goods in display order, such as "name
        /// ￥price".
        /// </summary>
        private static string[] Goods(Control root) => Ui.Find<FlowLayoutPanel>(root, "panel_Goods").Controls.Cast<Control>().Select(c => c.Text).ToArray();

        [Fact]
        public void GoodIndexListsCategoriesPagesThenFiltersByCategoryFromPageOne()
        {
            var part = new GoodIndex();
            var form = Ui.Host(part);
            var cats = Ui.Find<FlowLayoutPanel>(part, "panel_Cat");
            Assert.True(Ui.Pump(() => Goods(part).Length == 10));
            Assert.Equal(new[] { "美妆", "食品", "数码" }, cats.Controls.Cast<Control>().Select(c => c.Text));
            var info = Ui.Find<MaterialLabel>(part, "labInfo");
            Assert.Contains("共12条", info.Text);
            // The paging buttons sit inside the first child of xPages1. With 12 goods and 10 per
            // page, the next page should hold 2.
            Ui.Find<Control>(part, "xPages1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "下一页").PerformClick();
            Assert.True(Ui.Pump(() => Goods(part).Length == 2));
            Assert.Equal(new[] { "口红礼盒  ￥199", "保湿面霜  ￥89" }, Goods(part));
            ((Chip)cats.Controls[1]).PerformClick();
            Assert.True(Ui.Pump(() => Goods(part).Length == 2 && info.Text.StartsWith("第1/1页")));
            Assert.Equal(new[] { "牛肉干  ￥45", "坚果礼包  ￥59" }, Goods(part));
            form.Close();
        }

        [Fact]
        public void PriceRangeFiltersAndAnEmptyRangeIsRefused()
        {
            var part = new GoodIndex();
            var form = Ui.Host(part);
            Assert.True(Ui.Pump(() => Goods(part).Length == 10));
            Ui.Find<MaterialComboBox>(part, "combox_Sort_Price").SelectedIndex = 1;
            var button = Ui.Find<MaterialButton>(part, "btnSort");
            // With a price sort chosen but both bounds left empty, the click yields only the
            // refusal message.
            Assert.Equal(new[] { "价格筛选：请输入有效范围" }, Ui.Run(button.PerformClick));
            Ui.Find<MaterialTextBox2>(part, "txtBeginPrice").Text = "100";
            Ui.Find<MaterialTextBox2>(part, "txtEndPrice").Text = "200";
            button.PerformClick();
            Assert.True(Ui.Pump(() => Goods(part).Length == 3));
            // The text after "￥" is parsed as a decimal, and every shown price must fall within
            // 100 to 200 inclusive.
            Assert.All(Goods(part), g => Assert.InRange(decimal.Parse(g.Split('￥')[1]), 100m, 200m));
            form.Close();
        }

        [Fact]
        public void SelectDouYinGoodsShowsTheCatalogue()
        {
            var form = new SelectDouYinGoods();
            form.Show();
            Assert.True(Ui.Pump(() => Goods(form).Length == 10));
            var goods = Ui.Find<Control>(form, "goodIndex1");
            // The control at the centre of goodIndex1 must be goodIndex1 itself, so no sibling
            // covers the list.
            Assert.Same(goods, form.GetChildAtPoint(new System.Drawing.Point(goods.Left + goods.Width / 2, goods.Top + goods.Height / 2))); // the list is in front
            form.Close();
        }
    }
}
