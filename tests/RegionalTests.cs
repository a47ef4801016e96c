using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp.WinForms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms.Goods;
using TikTokHelper.V2.Parts.AI;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.Goods;
using TikTokHelper.V2.Parts.GroupPurchase;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class RegionalTests
    {
        private readonly ServerFixture fixture;
        public RegionalTests(ServerFixture fixture) => this.fixture = fixture;

        [Fact]
        public void ClickingAGoodOpensItsDetailPage()
        {
            var part = new GoodIndex();
            var form = Ui.Host(part);
            var goods = Ui.Find<FlowLayoutPanel>(part, "panel_Goods");
            Assert.True(Ui.Pump(() => goods.Controls.Count == 10));
            ((MaterialLabel)goods.Controls[0]).GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(goods.Controls[0], new object[] { EventArgs.Empty });
            var detail = Application.OpenForms.OfType<GoodsDetail>().Single();
            Application.DoEvents();
            Assert.Equal("37", detail.PID);
            Assert.Single(detail.Controls.OfType<ChromiumWebBrowser>());
            detail.Close();
            Assert.Empty(detail.Controls);
            form.Close();
        }

        [Fact]
        public void GroupPurchasePortalShowsAndItsPageOpensTheBindPage()
        {
            var part = new GroupPurchase_Web();
            var form = Ui.Host(part);
            var browser = part.Controls.OfType<ChromiumWebBrowser>().Single();
            Assert.Equal(Config.AppServerUrl + "/tuan/platform", browser.Address);
            // the page calls clientForm.OpenWinTuanPush from the browser's thread
            var bound = (BoundObject)browser.JsObjects["clientForm"];
            var call = Task.Run(() => bound.OpenWinTuanPush("7001", "湖滨店"));
            TuanPush push = null;
            Assert.True(Ui.Pump(() => (push = Application.OpenForms.OfType<TuanPush>().SingleOrDefault()) != null));
            Assert.Contains(Config.AppServerUrl + "/tuan/merchant#/platformBind?poi_id=7001&poi_name=湖滨店", push.Controls.OfType<ChromiumWebBrowser>().Select(b => b.Address));
            push.Close();
            Assert.True(call.Wait(5000));
            form.Close();
        }

        [Fact]
        public void AreaPickerListsProvincesAndTheCitiesOfThePickedOne()
        {
            var part = new AreaSelect();
            var form = Ui.Host(part);
            var province = Ui.Find<MaterialComboBox>(part, "comboxProvince");
            Assert.Equal(new[] { "北京市", "上海市", "浙江省", "广东省" }, province.Items.Cast<string>());
            province.SelectedIndex = 2;
            Assert.Equal(new[] { "杭州市", "宁波市", "温州市" }, Ui.Find<MaterialComboBox>(part, "comboxCitys").Items.Cast<string>());
            Assert.Equal("浙江省", part.PronviceName);
            form.Close();
        }

        [Fact]
        public void ModelFileDownloadsWithProgress()
        {
            var dir = Path.Combine(Path.GetTempPath(), "h10b-model-" + Guid.NewGuid().ToString("N"));
            var form = new DownLoadInfo { DownloadUrl = Config.AppServerUrl + "/ai/model?name=sd-v1&size=2", FilePath = dir, FileName = "sd-v1.ckpt", ModelFolder = dir };
            var close = Ui.Find<MaterialButton>(form, "materialButton1");
            var shown = Ui.Run(form.Show, () => close.Visible);
            Assert.Empty(shown);
            Assert.Equal(2 * 1024 * 1024, new FileInfo(Path.Combine(dir, "sd-v1.ckpt")).Length);
            Assert.Equal(100, Ui.Find<MaterialProgressBar>(form, "materialProgressBar1").Value);
            Assert.Equal("下载成功!", Ui.Find<MaterialLabel>(form, "materialLabel4").Text);
            close.PerformClick();
            Directory.Delete(dir, true);
        }
    }
}
