/*
 * Drives the goods, group-purchase, area, service-provider, OSS upload, collection-browser and
 * video-card parts through their controls, each test passing one part to Ui.Host and closing the
 * returned form. Results are checked on the forms the parts open and on the addresses of their
 * embedded Chromium browsers. For the OSS tests they are also checked on files under a per-test
 * temp folder named after the endpoint and bucket that FillKeys types in. Keys must be filled
 * before any save, key test or upload. In two tests, WinForms timers answer the modal windows
 * while the clicking code is blocked in them.
 */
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
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Shares the "ui" collection with the record tests, so xUnit runs the two classes one after
    /// another rather than in parallel.
    /// </summary>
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
            // The goods panel must fill with exactly 10 cards.
            Assert.True(Ui.Pump(() => goods.Controls.Count == 10));
            ((MaterialLabel)goods.Controls[0]).GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(goods.Controls[0], new object[] { EventArgs.Empty });
            // OnClick is protected on Control, so it was called through reflection on the first
            // card, as a real click would. The detail form it opened must be the only GoodsDetail.
            var detail = Application.OpenForms.OfType<GoodsDetail>().Single();
            // DoEvents lets the new form handle its pending messages before its properties are
            // read.
            Application.DoEvents();
            Assert.Equal("37", detail.PID);
            Assert.Single(detail.Controls.OfType<ChromiumWebBrowser>());
            detail.Close();
            // Closing the detail form must leave it with no child controls, the embedded browser
            // included.
            Assert.Empty(detail.Controls);
            form.Close();
        }

        [Fact]
        public void GroupPurchasePortalShowsAndItsPageOpensTheBindPage()
        {
            var part = new GroupPurchase_Web();
            var form = Ui.Host(part);
            var browser = part.Controls.OfType<ChromiumWebBrowser>().Single();
            // The portal browser points at the platform page of the configured app server.
            Assert.Equal(Config.AppServerUrl + "/tuan/platform", browser.Address);
            // the page calls clientForm.OpenWinTuanPush from the browser's thread; the bind page opens modally
            var bound = (BoundObject)browser.JsObjects["clientForm"];
            // Filled by the timer with the address of every browser on the bind page, read just
            // before the timer closes it.
            string[] addresses = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var push = Application.OpenForms.OfType<TuanPush>().SingleOrDefault();
                // Ticks do nothing until the bind page exists and is visible, so its browsers are
                // read only after it has been shown.
                if (push == null || !push.Visible) return;
                addresses = push.Controls.OfType<ChromiumWebBrowser>().Select(b => b.Address).ToArray();
                push.Close();
            };
            timer.Start();
            var call = Task.Run(() => bound.OpenWinTuanPush("7001", "湖滨店"));
            // The task ends only after the timer has closed the bind page, so its completion means
            // the addresses were captured.
            Assert.True(Ui.Pump(() => call.IsCompleted));
            // Disposing stops the timer so it no longer acts on later windows.
            timer.Dispose();
            // The bind page's address carries the shop id and name as poi_id and poi_name, the
            // name unescaped.
            Assert.Contains(Config.AppServerUrl + "/tuan/merchant#/platformBind?poi_id=7001&poi_name=湖滨店", addresses);
            form.Close();
        }

        [Fact]
        public void AreaPickerListsProvincesAndTheCitiesOfThePickedOne()
        {
            var part = new AreaSelect();
            var form = Ui.Host(part);
            var province = Ui.Find<MaterialComboBox>(part, "comboxProvince");
            Assert.Equal(new[] { "北京市", "上海市", "浙江省", "广东省" }, province.Items.Cast<string>());
            // Index 2 is the third province. Choosing it must fill the city list with that
            // province's three cities and set PronviceName.
            province.SelectedIndex = 2;
            Assert.Equal(new[] { "杭州市", "宁波市", "温州市" }, Ui.Find<MaterialComboBox>(part, "comboxCitys").Items.Cast<string>());
            Assert.Equal("浙江省", part.PronviceName);
            form.Close();
        }

        /// <summary>
        /// Same order as the values array in FillKeys, which pairs the two by index.
        /// </summary>
        private static readonly string[] KeyBoxes = { "txtAliOSS_AccessKeyId", "txtAliOSS_RoleArn", "txtAliOSS_EndPoint", "txtAliOSS_BucketName", "txtAliOSS_AccessKeySecret" };

        /// <summary>Fills the key boxes with keys for a bucket of a fresh OSS stand-in endpoint and returns that bucket's folder.</summary>
        private static string FillKeys(Control part)
        {
            // Eight hex digits of a new GUID make each call's endpoint, and so its bucket folder,
            // distinct from every other call's.
            var endpoint = "oss-shop-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var values = new[] { "LTAI-shop", "acs:ram::1000:role/service-oss", endpoint, "shop-videos", "shop-secret" };
            for (int i = 0; i < KeyBoxes.Length; i++) Ui.Find<MaterialMultiLineTextBox2>(part, KeyBoxes[i]).Text = values[i];
            // The bucket folder is created empty under temp/oss/endpoint/bucket, so a test can
            // look there for what the OSS calls wrote.
            var bucket = Path.Combine(Path.GetTempPath(), "oss", endpoint, "shop-videos");
            Directory.CreateDirectory(bucket);
            return bucket;
        }

        [Fact]
        public void ServiceProviderProfileSavesWithItsKeysAndReloads()
        {
            var part = new ServiceSettings();
            var form = Ui.Host(part);
            var keyId = Ui.Find<MaterialMultiLineTextBox2>(part, "txtAliOSS_AccessKeyId");
            // After loading, the key boxes stay disabled until chkUpdateKey is ticked.
            Assert.True(Ui.Pump(() => !keyId.Enabled));
            Ui.Find<MaterialMultiLineTextBox2>(part, "txtServiceProviderTitle").Text = "湖滨团购";
            Ui.Find<MaterialMultiLineTextBox2>(part, "txtTrueName").Text = "王五";
            Ui.Find<MaterialMultiLineTextBox2>(part, "txtMobile").Text = "13900001111";
            Ui.Find<MaterialCheckbox>(part, "chkUpdateKey").Checked = true;
            Assert.True(keyId.Enabled);
            foreach (var box in KeyBoxes) Ui.Find<MaterialMultiLineTextBox2>(part, box).Text = "";
            var save = Ui.Find<MaterialButton>(part, "btnSave");
            // ticked with empty keys: the first empty key is named
            Assert.Equal(new[] { "请输入阿里OSS AccessKeyId" }, Ui.Run(save.PerformClick));
            // With the keys filled, a save must show only its success message and leave the key
            // boxes disabled again.
            FillKeys(part);
            Assert.Equal(new[] { "服务商信息更新成功!  点击确认返回账户管理" }, Ui.Run(save.PerformClick, () => !keyId.Enabled));
            // The first form's boxes are cleared without saving, so whatever the new
            // ServiceSettings shows must come from the stored profile.
            keyId.Text = "";
            Ui.Find<MaterialMultiLineTextBox2>(part, "txtMobile").Text = "";
            var reloaded = new ServiceSettings();
            var form2 = Ui.Host(reloaded);
            var mobile = Ui.Find<MaterialMultiLineTextBox2>(reloaded, "txtMobile");
            // The reloaded form's fields fill in after hosting, so the test waits for the mobile
            // number before reading the key boxes.
            Assert.True(Ui.Pump(() => mobile.Text == "13900001111"));
            Assert.Equal("LTAI-shop", Ui.Find<MaterialMultiLineTextBox2>(reloaded, "txtAliOSS_AccessKeyId").Text);
            Assert.Equal("shop-videos", Ui.Find<MaterialMultiLineTextBox2>(reloaded, "txtAliOSS_BucketName").Text);
            form2.Close();
            form.Close();
        }

        [Fact]
        public void OssKeyTestUploadsTheShippedTestFile()
        {
            var part = new ServiceSettings();
            var form = Ui.Host(part);
            var bucket = FillKeys(part);
            Assert.Equal(new[] { "OSS 秘钥测试 成功! 返回账号管理" }, Ui.Run(Ui.Find<MaterialButton>(part, "btnTest").PerformClick));
            // The key test writes this text, with a trailing line feed, to appTest/test.txt in the
            // bucket.
            Assert.Equal("OSS 秘钥测试\n", File.ReadAllText(Path.Combine(bucket, "appTest", "test.txt")));
            form.Close();
        }

        [Fact]
        public void BulkUploadSendsTheFolderMp4sToOss()
        {
            var keys = new ServiceSettings();
            var host = Ui.Host(keys);
            var bucket = FillKeys(keys);
            // Stores the same keys through the web API. The endpoint is the bucket folder's parent
            // name, which is the value FillKeys typed.
            Helpers.WebApi.Post("service/update", new { ServiceMobile = "13900002222", ServiceTrueName = "赵六", ServiceProviderTitle = "西湖团购", IsUpKey = true,
                AliOSS_AccessKeyId = "LTAI-shop", AliOSS_RoleArn = "acs:ram::1000:role/service-oss", AliOSS_EndPoint = Path.GetFileName(Path.GetDirectoryName(bucket)), AliOSS_BucketName = "shop-videos", AliOSS_AccessKeySecret = "shop-secret" });
            host.Close();
            var dir = Path.Combine(Path.GetTempPath(), "shop-clips-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (var name in new[] { "a.mp4", "b.mp4" })
                System.Diagnostics.Process.Start("ffmpeg", $"-v error -y -f lavfi -i testsrc2=size=640x360:rate=25 -t 2 -pix_fmt yuv420p {Path.Combine(dir, name)}").WaitForExit();
            // A 1000-byte file with an .mp4 name and a text file sit beside the clips. The label
            // counting 2 videos shows that neither is offered for upload.
            File.WriteAllBytes(Path.Combine(dir, "tiny.mp4"), new byte[1000]);
            File.WriteAllText(Path.Combine(dir, "note.txt"), "not a video");
            var form = new UploadToOss();
            form.Show();
            Ui.SetFolder(form, "folderSelect_upload", dir);
            Assert.Equal("目前共有2个视频待上传", Ui.Find<MaterialLabel>(form, "all_label").Text);
            // The upload must show no messages and dispose its form within 20 s.
            Assert.Empty(Ui.Run(Ui.Find<MaterialButton>(form, "btn_UploadFileToOss").PerformClick, () => form.IsDisposed, 20000));
            // Uploads land under app/ plus the bucket name, inside the bucket folder.
            var sent = Path.Combine(bucket, "app", "shop-videos");
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Directory.GetFiles(sent).Select(Path.GetFileName).OrderBy(n => n));
            // a.mp4 is compared byte for byte with its uploaded copy.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "a.mp4")), File.ReadAllBytes(Path.Combine(sent, "a.mp4")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CollectionBrowserReadsTheLoadedPagesSource()
        {
            var part = new CEF_Collection();
            var form = Ui.Host(part);
            string reported = null;
            // The callback is set before LoadUrl so the completion report for this address cannot
            // be missed.
            part.OnUrlLoadComplete = url => reported = url;
            part.LoadUrl(Config.AppServerUrl + "/tuan/platform?from=collect");
            Assert.True(Ui.Pump(() => reported != null));
            // Html holds the loaded page's source, including the page's title text and the query
            // string it was opened with.
            Assert.Contains("团购平台首页", part.Html);
            Assert.Contains("from=collect", part.Html);
            form.Close();
        }

        [Fact]
        public void DeletingAVideoAsksThenRemovesItsCard()
        {
            // VideoName is set before hosting because the confirmation text quotes it.
            var card = new Video_Item { Vid = 5, VideoName = "门店视频" };
            var form = Ui.Host(card);
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Each box's message is read from its private msgbox_text field.
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    // OK is found by its dialog result or caption; a box without one is simply
                    // closed.
                    var ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.Text == "OK");
                    if (ok != null) ok.PerformClick(); else box.Close();
                }
            };
            timer.Start();
            // The click stays blocked in each message box's modal loop while the timer answers it:
            // first the confirmation, then the completion message.
            Ui.Find<MaterialButton>(card, "btnDeleteVideo").PerformClick();
            timer.Dispose();
            Assert.Equal(new[] { "你确定要删除视频《门店视频》吗？", "已删除" }, texts);
            // Deleting disposes the card itself.
            Assert.True(card.IsDisposed);
            form.Close();
        }
    }
}
