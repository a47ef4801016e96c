/*
 * Exercises the service-provider area: the store list with keyword and city search, adding stores
 * from a POI search window, deleting stores after a confirm dialog, the per-store video material
 * page and the cloud-storage settings form. Stores and provider profiles are created by WebApi
 * posts to the fixture's server. Names get a random suffix so rows left by earlier tests or runs
 * never match a test's search. A saved profile's endpoint and bucket name a folder under the temp
 * path, and the material tests put clips there or expect them there. Dialogs opened by a click are
 * answered from a WinForms Timer that polls Application.OpenForms while that click is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.LocalServicesCrawler;
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class ServiceProviderTests
    {
        private readonly ServerFixture fixture;
        public ServiceProviderTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Appends the first six hex digits of a new GUID, for example "西湖" plus "3f9a1c". The "N"
        /// format has no dashes, so the suffix is always six hex characters.
        /// </summary>
        private static string Unique(string name) => name + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>Adds a store for the provider and returns its poi id.</summary>
        private static string AddStore(string name, string city = "杭州市")
        {
            // The poi id is "66" plus the random suffix, so each call yields an id no earlier
            // store has.
            var poiId = Unique("66");
            Assert.True(WebApi.Post("localService/shop/add", new { poi_id = poiId, poi_name = name, address = name + "路1号", city }).Success);
            return poiId;
        }

        /// <summary>Saves a profile whose OSS keys name a fresh stand-in bucket holding two uploaded clips; returns the bucket folder.</summary>
        private static string UploadedMaterial(string mobile)
        {
            var bucket = SavedKeys(mobile);
            Directory.CreateDirectory(Path.Combine(bucket, "app", "shop-videos"));
            // Each clip is 30,000 zero bytes; the tests check file names, keys and counts, never
            // content.
            foreach (var name in new[] { "a.mp4", "b.mp4" }) File.WriteAllBytes(Path.Combine(bucket, "app", "shop-videos", name), new byte[30000]);
            return bucket;
        }

        /// <summary>Saves a profile whose OSS keys name a fresh stand-in bucket; returns the bucket folder.</summary>
        private static string SavedKeys(string mobile)
        {
            // A unique endpoint gives each profile its own folder, so clips left by another test
            // never show in this test's material list.
            var endpoint = Unique("hsp-");
            Assert.True(WebApi.Post("service/update", new { ServiceMobile = mobile, ServiceTrueName = "钱七", ServiceProviderTitle = "湖滨服务商", IsUpKey = true,
                AliOSS_AccessKeyId = "LTAI-hsp", AliOSS_RoleArn = "acs:ram::1000:role/service-oss", AliOSS_EndPoint = endpoint, AliOSS_BucketName = "shop-videos", AliOSS_AccessKeySecret = "secret-hsp" }).Success);
            // The folder is temp/oss/endpoint/bucket. Clips go below it under app/shop-videos,
            // which is also the prefix of the FileKey values checked later.
            var bucket = Path.Combine(Path.GetTempPath(), "oss", endpoint, "shop-videos");
            Directory.CreateDirectory(bucket);
            return bucket;
        }

        /// <summary>
        /// The store list part inside the hosted Service_Index, reached by its designer name.
        /// </summary>
        private static Merchant_List Stores(Control part) => Ui.Find<Merchant_List>(part, "merchant_List1");

        private static List<string> Search(Control part, string keyword)
        {
            Ui.Find<MaterialTextBox2>(part, "txtSearchValue").Text = keyword;
            // The search button is looked up inside the stores tab because the material page has a
            // button with the same name.
            Ui.Find<MaterialButton>(Ui.Find<TabPage>(part, "tabMerchants"), "btnSearch").PerformClick();
            // Returns the poi_name cell of each row after the search, in grid order, so Equal
            // checks both membership and order.
            return Ui.Find<DataGridView>(part, "gvMerchant").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["poi_name"].Value).ToList();
        }

        /// <summary>Opens the material tab of a store and returns its material part once it is built.</summary>
        private static Video_OSS Material(Service_Index part, string poiId)
        {
            // The material tab must hold exactly one control before a store is opened, so that
            // Controls[0] below is the material part.
            Assert.True(Ui.Pump(() => Ui.Find<TabPage>(part, "tabMerchantFiles").Controls.Count == 1));
            Stores(part).OpenMaterial(poiId, "湖滨总店");
            // Opening the material switches the body tabs to index 1, the material tab.
            Assert.Equal(1, Ui.Find<TabControl>(part, "tabBody").SelectedIndex);
            var material = (Video_OSS)Ui.Find<TabPage>(part, "tabMerchantFiles").Controls[0];
            // The material part must carry the id of the store just opened.
            Assert.Equal(poiId, material.PoiId);
            return material;
        }

        /// <summary>
        /// The material list grid, looked up again on each call so that every assertion reads the
        /// current rows.
        /// </summary>
        private static DataGridView Grid(Control material) => Ui.Find<DataGridView>(material, "gvList");

        [Fact]
        public void SearchListsAllStoresOrThoseMatchingTheKeyword()
        {
            var a = Unique("西湖");
            var b = Unique("滨江");
            AddStore(a);
            AddStore(b);
            var part = new Service_Index();
            var form = Ui.Host(part);
            // The full unique name matches only its own store. The empty keyword then lists
            // everything, including both new stores among older rows.
            Assert.Equal(new[] { a }, Search(part, a));
            var all = Search(part, "");
            Assert.Contains(a, all);
            Assert.Contains(b, all);
            form.Close();
        }

        [Fact]
        public void CityComboListsTheProvincesCitiesAndPickingOneListsItsStores()
        {
            var name = Unique("鹿城");
            AddStore(name, "温州市");
            AddStore(Unique("宁海"), "宁波市");
            var part = new Service_Index();
            var form = Ui.Host(part);
            var area = Ui.Find<TikTokHelper.V2.Parts.CommonPart.AreaSelect>(part, "areaSelect1");
            var province = Ui.Find<MaterialComboBox>(area, "comboxProvince");
            // Four provinces are expected once loading ends. Index 2 is the province whose three
            // cities are checked on the next lines, in that order.
            Assert.True(Ui.Pump(() => province.Items.Count == 4));
            province.SelectedIndex = 2;
            var city = Ui.Find<MaterialComboBox>(area, "comboxCitys");
            Assert.Equal(new[] { "杭州市", "宁波市", "温州市" }, city.Items.Cast<string>());
            // Picking city index 2 must both list that city's store in the grid and leave
            // LocalServiceAPI.TuanDatas holding only rows of that city, so the choice filters the
            // loaded data too.
            city.SelectedIndex = 2;
            Assert.Contains(name, Ui.Find<DataGridView>(part, "gvMerchant").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["poi_name"].Value));
            Assert.All(LocalServiceAPI.TuanDatas, p => Assert.Equal("温州市", p.city));
            form.Close();
        }

        [Fact]
        public void AddingStoresSearchesPoisAndBindsTheTickedOnes()
        {
            var part = new Service_Index();
            var form = Ui.Host(part);
            var keyword = Unique("湖滨");
            var step = 0;
            // Ticks every 100 ms and drives the crawler window, because the click on
            // btnAddMerchant below has not returned while that window is open.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible crawler counts; SingleOrDefault throws if two visible crawlers
                // are open.
                var crawler = Application.OpenForms.OfType<LocalServicePoiCrawler_API_Form>().SingleOrDefault(f => f.Visible);
                if (crawler == null) return;
                var pois = Ui.Find<DataGridView>(crawler, "gvPoi");
                if (step == 0)
                {
                    // step becomes 1 before the nested clicks. A message box they raise runs its
                    // own message loop in which this tick can fire again, and the flag keeps this
                    // block from running twice.
                    step = 1;
                    // This search with an empty keyword produces the prompt that is the first
                    // expected text.
                    Ui.Find<MaterialButton>(crawler, "btnSearch").PerformClick(); // empty keyword
                    Ui.Find<MaterialTextBox2>(crawler, "txtKeyword").Text = keyword;
                    Ui.Find<MaterialButton>(crawler, "btnSearch").PerformClick();
                    // The keyword search is expected to return at least two POIs, and the first
                    // two are ticked before they are added.
                    pois.Rows[0].Cells["Check"].Value = true;
                    pois.Rows[1].Cells["Check"].Value = true;
                    Ui.Find<MaterialButton>(crawler, "btnAdd").PerformClick();
                    step = 2;
                }
                else if (step >= 2 && pois.Rows.Count == 1 && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))
                {
                    step = 3;
                    crawler.Close();
                }
            };
            timer.Start();
            // The texts are expected in order: the empty-keyword prompt, then the success message
            // after adding.
            var texts = Ui.Run(Ui.Find<MaterialButton>(part, "btnAddMerchant").PerformClick, () => step == 3);
            timer.Dispose();
            Assert.Equal(new[] { "请输入门店关键词", "门店添加成功" }, texts);
            // The two ticked POIs must now be bound stores, named as the keyword plus the
            // main-store and branch endings.
            Assert.Equal(new[] { keyword + "总店", keyword + "分店" }, Search(part, keyword));
            form.Close();
        }

        [Fact]
        public void DeletingAStoreAsksThenUnbindsIt()
        {
            var name = Unique("拱墅");
            var poiId = AddStore(name);
            var part = new Service_Index();
            var form = Ui.Host(part);
            Assert.Equal(new[] { name }, Search(part, name));
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Checks that the FilterForm confirm dialog names the store being deleted, then
                // answers it with OK.
                var ask = Application.OpenForms.OfType<FilterForm>().SingleOrDefault(f => f.Visible);
                if (ask == null) return;
                Assert.Equal("确定删除门店：" + name + "？", Ui.Find<MaterialLabel>(ask, "labPoi").Text);
                Ui.Find<MaterialButton>(ask, "btnOk").PerformClick();
            };
            timer.Start();
            // DeleteItem opens the confirm dialog, which the timer answers; afterwards no row of
            // the loaded data may carry this poi id.
            Stores(part).DeleteItem(poiId);
            timer.Dispose();
            Assert.True(Ui.Pump(() => LocalServiceAPI.TuanDatas.All(p => p.poi_id != poiId)));
            Assert.Empty(Search(part, name));
            form.Close();
        }

        [Fact]
        public void MaterialSearchListsTheStoresUploadedVideos()
        {
            UploadedMaterial("13900003333");
            var part = new Service_Index();
            var form = Ui.Host(part);
            var material = Material(part, "6601");
            // Two rows are expected, one for each clip written by UploadedMaterial.
            Assert.Empty(Ui.Run(Ui.Find<MaterialButton>(material, "btnSearch").PerformClick, () => Grid(material).Rows.Count == 2));
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Grid(material).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FileName"].Value));
            // FileKey is the object key: the folder path under the bucket joined with forward
            // slashes, then the file name.
            Assert.Equal("app/shop-videos/a.mp4", Grid(material).Rows[0].Cells["FileKey"].Value);
            // The count label reflects the number of rows found.
            Assert.Equal("当前:2条素材", Ui.Find<MaterialLabel>(material, "txtCount").Text);
            form.Close();
        }

        [Fact]
        public void ClipsUploadedFromTheMaterialPageJoinItsList()
        {
            SavedKeys("13900006666");
            var dir = Path.Combine(Path.GetTempPath(), Unique("hsp-clips-"));
            Directory.CreateDirectory(dir);
            foreach (var name in new[] { "c.mp4", "d.mp4" })
                System.Diagnostics.Process.Start("ffmpeg", $"-v error -y -f lavfi -i testsrc2=size=640x360:rate=25 -t 2 -pix_fmt yuv420p {Path.Combine(dir, name)}").WaitForExit();
            var part = new Service_Index();
            var form = Ui.Host(part);
            var material = Material(part, "6604");
            Ui.Find<MaterialButton>(material, "btnUpload").PerformClick();
            // Single requires that the upload click opened exactly one UploadToOss window.
            var upload = Application.OpenForms.OfType<UploadToOss>().Single();
            Assert.Equal("6604", upload.PoiId);
            Ui.SetFolder(upload, "folderSelect_upload", dir);
            // The expected end state is that the upload window has disposed itself and the
            // material grid lists both clips.
            Assert.Empty(Ui.Run(Ui.Find<MaterialButton>(upload, "btn_UploadFileToOss").PerformClick, () => upload.IsDisposed && Grid(material).Rows.Count == 2, 20000));
            Assert.Equal(new[] { "c.mp4", "d.mp4" }, Grid(material).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FileName"].Value));
            form.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RefreshChecksTheMaterialOfTheProvidersMobileOnly()
        {
            UploadedMaterial("13900004444");
            var part = new Service_Index();
            var form = Ui.Host(part);
            var material = Material(part, "6602");
            var mobile = Ui.Find<MaterialTextBox2>(material, "txtMobile");
            var refresh = Ui.Find<MaterialButton>(material, "materialButton1");
            // A mobile other than the profile's gets the connection-failed notice and leaves the
            // grid empty.
            mobile.Text = "13900000000";
            Assert.Equal(new[] { "短趣API连接失败,查询文件未更新!仅显示本地未检测素材!" }, Ui.Run(refresh.PerformClick));
            Assert.Equal(0, Grid(material).Rows.Count);
            mobile.Text = "13900004444";
            // With the profile's own mobile, both clips are expected to load.
            Assert.Empty(Ui.Run(refresh.PerformClick, () => Grid(material).Rows.Count == 2));
            // Each row of the bound DataTable must then be marked as checked in ServiceCheckState.
            Assert.All(((DataTable)Grid(material).DataSource).Rows.Cast<DataRow>(), r => Assert.Equal("已检测", r["ServiceCheckState"]));
            form.Close();
        }

        [Fact]
        public void DeletingTickedMaterialRemovesItsRowsAndFiles()
        {
            var bucket = UploadedMaterial("13900005555");
            var part = new Service_Index();
            var form = Ui.Host(part);
            var material = Material(part, "6603");
            Ui.Run(Ui.Find<MaterialButton>(material, "btnSearch").PerformClick, () => Grid(material).Rows.Count == 2);
            var delete = Ui.Find<MaterialButton>(material, "btnDelAllSelected");
            // The delete button stays hidden until something is ticked.
            Assert.False(delete.Visible);
            var selectAll = Ui.Find<MaterialCheckbox>(material, "chkSelect");
            // OnClick is protected, so reflection calls it to tick the select-all box as a user
            // click would; setting Checked alone would not raise Click.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(selectAll, new object[] { EventArgs.Empty });
            Assert.True(delete.Visible);
            Assert.Equal(new[] { "素材删除完成" }, Ui.Run(delete.PerformClick, () => Grid(material).Rows.Count == 0));
            // The files must also be gone from the bucket folder, not only from the grid.
            Assert.Empty(Directory.GetFiles(Path.Combine(bucket, "app", "shop-videos")));
            form.Close();
        }

        [Fact]
        public void AliyunSettingsSavesAndTestsTheKeysOfTheLoadedProfileAndShowsThemOnReopening()
        {
            // Seeds a profile whose key id the settings form is expected to load when it opens.
            Assert.True(WebApi.Post("service/update", new { ServiceMobile = "13500135000", ServiceTrueName = "孙八", ServiceProviderTitle = "西溪服务商", IsUpKey = true,
                AliOSS_AccessKeyId = "LTAI-old", AliOSS_RoleArn = "acs:ram::1000:role/service-oss", AliOSS_EndPoint = "oss-h15", AliOSS_BucketName = "shop-videos", AliOSS_AccessKeySecret = "secret-old" }).Success);
            using (var host = Ui.Host(new AliyunSettings()))
            {
                var keyId = Ui.Find<TextBox>(host, "txtAliOSS_AccessKeyId");
                // Editing starts only after the loaded key id shows, so the load cannot replace
                // the new value.
                Ui.Pump(() => keyId.Text == "LTAI-old");
                keyId.Text = "LTAI-h15";
                Ui.Find<TextBox>(host, "txtAli_AppKey").Text = "appkey-h15";
                Assert.Equal(new[] { "服务商信息已更新" }, Ui.Run(Ui.Find<Button>(host, "btnSave").PerformClick));
                // The test button is expected to report success for the keys just saved.
                Assert.Equal(new[] { "阿里云秘钥测试 成功!" }, Ui.Run(Ui.Find<Button>(host, "btnTest").PerformClick));
            }
            using (var host = Ui.Host(new AliyunSettings()))
            {
                // A fresh form must show the new key id and app key, which shows that both were
                // stored, not just held by the first form.
                Assert.True(Ui.Pump(() => Ui.Find<TextBox>(host, "txtAliOSS_AccessKeyId").Text == "LTAI-h15"));
                Assert.Equal("appkey-h15", Ui.Find<TextBox>(host, "txtAli_AppKey").Text);
            }
        }
    }
}
