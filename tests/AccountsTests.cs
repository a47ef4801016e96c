// Account pages: the ks/wx lists, categories, account config, account cards, post list and the folder picker.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Forms.Accounts;
using TikTokHelper.V2.Forms.CustomTools;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.DouYin;
using TikTokHelper.V2.Parts.PublishManagement;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another. These tests need that because they
    /// all rewrite the same files under the data folder and look through Application.OpenForms for
    /// dialogs.
    /// </summary>
    [Collection("ui")]
    public class AccountsTests : IDisposable
    {
        /// <summary>
        /// This is the data folder beside the test assembly. The tests write accounts.json into it
        /// directly, and Dispose removes the other JSON stores the app creates there.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// xUnit builds a new instance for each test, so this snapshot of accounts.json is taken
        /// before every test and written back in Dispose, whatever the test stored.
        /// </summary>
        private readonly string savedAccounts = File.ReadAllText(Path.Combine(Data, "accounts.json"));
        /// <summary>
        /// The folder name is unique to this test instance (a GUID in "N" form: 32 hex digits
        /// without hyphens). It holds the video folders, title files and folder trees the tests
        /// build.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "acc" + Guid.NewGuid().ToString("N"));

        public AccountsTests() => Directory.CreateDirectory(temp);

        /// <summary>
        /// Windows are closed first, then the data files are restored or removed, then the
        /// temporary folder is deleted with everything in it. The main window is read from the
        /// private static field _instance by reflection; when none was made, the field is null and
        /// the ?. skips Dispose.
        /// </summary>
        public void Dispose()
        {
            // the post cards report through the main window, which Index.Instance makes when none is open
            (typeof(TikTokHelper.V2.Forms.Index).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null) as Form)?.Dispose();
            // Snack bars still attached to any open form are disposed. A later search over all
            // open forms for a snack bar's text, as the folder picker test makes, then cannot
            // match one left from an earlier test.
            Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<MaterialSkin.Controls.MaterialSnackBar>()).ToList().ForEach(s => s.Dispose());
            File.WriteAllText(Path.Combine(Data, "accounts.json"), savedAccounts);
            // File.Delete does nothing for a file that does not exist, so tests that never create
            // these stores still pass cleanup.
            foreach (var f in new[] { "categories.json", "awemes.json", "aweme_publish.json" }) File.Delete(Path.Combine(Data, f));
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Replaces the whole account store with the given accounts. Calling it with none writes an
        /// empty JSON array.
        /// </summary>
        private static void Store(params DouYinAccount[] accounts) =>
            File.WriteAllText(Path.Combine(Data, "accounts.json"), JsonConvert.SerializeObject(accounts));

        /// <summary>The stored accounts; waits out a save that is half written.</summary>
        private static List<DouYinAccount> Stored()
        {
            // Each failed read sleeps 20 ms in the loop step and tries again. A JsonException is
            // swallowed only while i is below 50, so the 51st read, after about one second, either
            // returns (possibly null) or lets the exception through.
            for (var i = 0; ; i++, System.Threading.Thread.Sleep(20))
                try
                {
                    // A file caught mid-write may fail to parse or may give null; the loop retries
                    // in either case.
                    var list = JsonConvert.DeserializeObject<List<DouYinAccount>>(File.ReadAllText(Path.Combine(Data, "accounts.json")));
                    if (list != null || i == 50) return list;
                }
                catch (JsonException) when (i < 50) { }
        }

        /// <summary>Publishes a clip to the stand-in platform as the account, returns the post id.</summary>
        private static string Publish(string uid, string text)
        {
            // This makes two requests to the app server. The upload of three bytes named a.mp4
            // answers with a JSON object carrying video_id. The publish form then ties that video
            // and the text to the uid, and the server answers with the new aweme_id.
            using (var c = new WebClient())
            {
                var up = JObject.Parse(Encoding.UTF8.GetString(c.UploadData(Config.AppServerUrl + "/douyin/upload?filename=a.mp4", new byte[] { 1, 2, 3 })));
                var post = c.UploadValues(Config.AppServerUrl + "/douyin/publish", new NameValueCollection { ["uid"] = uid, ["video_id"] = (string)up["video_id"], ["text"] = text });
                return (string)JObject.Parse(Encoding.UTF8.GetString(post))["aweme_id"];
            }
        }

        /// <summary>Runs the action answering Yes to every Yes/No box; other boxes are read and closed. Returns their texts.</summary>
        private static List<string> RunSayingYes(Action action)
        {
            // Only texts of boxes without a Yes button are collected; Yes/No questions are
            // answered and left out of the list.
            var texts = new List<string>();
            // A WinForms timer raises Tick on the UI thread, and only while messages are being
            // pumped, for example inside the loop of a modal message box. That is how it reaches
            // boxes the action opens and waits on.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // The matches are copied with ToList because closing a box changes
                // Application.OpenForms while the loop walks it. Boxes are found by type name, and
                // their text is read from the private field msgbox_text by reflection.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    var yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                    if (yes != null) { yes.PerformClick(); continue; }
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // The timer is disposed in finally, so it cannot keep clicking Yes on boxes opened by
            // later code if the action throws.
            try { action(); Ui.Pump(() => false, 300); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void CategoriesFromTheComboAddEditRefuseDuplicateAndDelete()
        {
            var combo = new AccountCategoryCombox();
            var host = Ui.Host(combo);
            // The timer stops itself on the first tick that finds the category form. The clicks
            // below open modal message boxes whose message loops would otherwise raise Tick again
            // and rerun this body.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<AccountCategory>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                var name = Ui.Find<TextBox>(form, "txtName");
                var add = Ui.Find<Button>(form, "btnAdd");
                {
                    // Two adds, each expected to answer 添加成功; the list must then show the names in
                    // the order they were added.
                    name.Text = "美食"; add.PerformClick();
                    name.Text = "旅行"; add.PerformClick();
                    var items = Ui.Find<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.OfType<AccountCategoryListTemplate>().ToList();
                    Assert.Equal(new[] { "美食", "旅行" }, items.Select(i => i.lbName.Text));
                    // Editing the second entry (旅行) makes the next saves edits. Saving 美食 is
                    // refused as a duplicate of the first entry, and saving 出行 then replaces 旅行
                    // with 修改成功.
                    items[1].btnEdit.PerformClick();
                    name.Text = "美食"; add.PerformClick();
                    name.Text = "出行"; add.PerformClick();
                    // Deleting the first card removes 美食 and leaves only 出行; the assertions below
                    // expect no text from this step.
                    Ui.Find<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.OfType<AccountCategoryListTemplate>().First().btnDeleted.PerformClick();
                }
                form.Close();
            };
            timer.Start();
            var texts = Ui.Run(() => Ui.Find<Button>(combo, "btnManage").PerformClick());
            // Four texts in order: the two adds, the duplicate refusal and the edit. The delete
            // adds none.
            Assert.Equal(new[] { "添加成功", "添加成功", "班级名称已存在！", "修改成功" }, texts);
            Assert.Equal(new[] { "出行" }, TikTokHelper.V2.JsonDb.CategoryDb.Select(c => c.CName));
            // Item index 2 of the combo is the one remaining category, with its count in brackets:
            // 出行 with 0 accounts.
            Assert.Equal("出行(0)", combo.Controls.OfType<ComboBox>().Single().Items[2].ToString());
            host.Close();
        }

        [Fact]
        public void AccountConfigFromTheCardSavesFolderTitleRemarkCategoryAndDeletes()
        {
            // Two accounts are stored, so the delete can be checked to leave exactly the second
            // one, c2.
            Store(new DouYinAccount { Id = 1, DouYinUID = "c1", AccountNickName = "配置号", cate_id = 0 }, new DouYinAccount { Id = 2, DouYinUID = "c2", AccountNickName = "留下" });
            var card = new AccountPushItem { Account = Stored()[0] };
            var host = Ui.Host(card);
            var edited = 0;
            // Counts OnBtnEdit raisings across both the save and the delete; the test expects one.
            card.OnBtnEdit += (uid, a) => edited++;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var config = Application.OpenForms.OfType<AccountConfig>().FirstOrDefault(f => f.Visible);
                if (config == null) return;
                timer.Stop();
                Assert.Equal("配置号", Ui.Find<Label>(config, "labDouyinName").Text);
                Ui.Find<TextBox>(config, "txtVideoFolder").Text = temp;
                Ui.Find<TextBox>(config, "txtTitleFolder").Text = Path.Combine(temp, "t.txt");
                Ui.Find<TextBox>(config, "txtRemark").Text = "主号";
                // The saved account must come back with cate_id 4, the value set straight on the
                // combo here.
                Ui.Find<AccountCategoryCombox>(config, "accountCategoryCombox1").CategoryId = 4;
                Ui.Find<Button>(config, "btnSaveConfig").PerformClick();
                // Stored retries until the file written by the save parses, so this read does not
                // see a half-written save.
                var saved = Stored()[0];
                Assert.Equal((temp, Path.Combine(temp, "t.txt"), "主号", 4), (saved.Video_DefaultDir, saved.TitleFile, saved.RemarkName, saved.cate_id));
                Ui.Find<Button>(config, "btnDelAccount").PerformClick();
            };
            timer.Start();
            var texts = Ui.Run(() => Ui.Find<Button>(card, "btnEdit").PerformClick());
            Assert.Equal(new[] { "修改成功", "删除成功" }, texts);
            Assert.Equal(1, edited);
            Assert.Equal("c2", Stored().Single().DouYinUID);
            host.Close();
        }

        [Fact]
        public void AccountDetailCountsFolderFilesAndRefreshesAccountInfo()
        {
            Publish("d1", "一"); Publish("d1", "二");
            // Three empty .mp4 files are created, one in a subfolder. The expected count of 3
            // means files under subfolders are counted too.
            foreach (var n in new[] { "a.mp4", "b.mp4", "sub/c.mp4" }) { Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(temp, n))); File.WriteAllText(Path.Combine(temp, n), ""); }
            // The title file holds the lines "a", "" and " b ". The expected count of 2 leaves out
            // the blank line.
            File.WriteAllText(Path.Combine(temp, "t.txt"), "a\r\n\r\n b \n");
            Store(new DouYinAccount { Id = 1, DouYinUID = "d1", AccountNickName = "详情号", Video_DefaultDir = temp, TitleFile = Path.Combine(temp, "t.txt") });
            var item = new AccountPushItem { Account = Stored()[0] };
            var host = Ui.Host(item);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The detail window is found by its form Name, not by its type.
                var detail = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "AccountDetailForm" && f.Visible);
                if (detail == null) return;
                timer.Stop();
                var card = detail.Controls.OfType<AccountListTemplate>().Single();
                Ui.Find<Button>(card, "btnVideoFilesCount").PerformClick();
                Ui.Pump(() => Ui.Find<Button>(card, "btnTitleFileCount").Text == "视频标题数量：2 个");
                Assert.Equal("已搬运视频数量：3 个", Ui.Find<Button>(card, "btnVideoFilesCount").Text);

                var row = detail.Controls.OfType<KSAccountListTemplate>().Single();
                // The row shows the same counts as the card in its own wording: 3 videos and 2
                // title lines.
                Assert.Equal(("视频数 3", "文件数 2"), (Ui.Find<Button>(row, "btnVideoFilesCount").Text, Ui.Find<Button>(row, "btnTitleFileCount").Text));
                // Refreshing from the server sets the stored post count to 2, for the two posts
                // published for d1 at the start.
                Ui.Find<Button>(row, "awemeQuery").PerformClick();
                Ui.Pump(() => Stored()[0].DouYin_Aweme_Count == 2);

                // This folder does not exist and must produce the text 路径不存在： followed by the
                // path.
                card.VideoFolder = Path.Combine(temp, "none", "x");
                Ui.Find<Button>(card, "btnVideoFilesCount").PerformClick();
                Ui.Pump(() => false, 1500);
                detail.Close();
            };
            timer.Start();
            var texts = Ui.Run(() => Ui.Find<Button>(item, "btnDetail").PerformClick());
            // Distinct is used because a text may appear more than once. The expected pair is the
            // queue notice from the refresh and the missing-path message.
            Assert.Equal(new[] { "添加到任务队列优先执行", "路径不存在：" + Path.Combine(temp, "none", "x") }, texts.Distinct());
            // The refresh also stored the nickname the server gives for d1.
            Assert.Equal("用户d1", Stored()[0].DouYin_Nickname);
            host.Close();
        }

        [Fact]
        public void PostListShowsTheAccountsPostsDeletesPrivatisesAndQueuesThemForRepublishing()
        {
            // Three posts are made by p1 and one by p2; only p1's three may appear on p1's list.
            var ids = new[] { Publish("p1", "第一条"), Publish("p1", "第二条"), Publish("p1", "第三条") };
            Publish("p2", "别人的");
            var form = AccountAweme.Instance;
            form.ckDouYinUID = "p1";
            form.Show();
            var flow = Ui.Find<FlowLayoutPanel>(form, "flowLayoutPanel1");
            Ui.Pump(() => flow.Controls.Count == 3);
            var cards = flow.Controls.OfType<AwemeItem>().ToList();
            // Newest first: cards[0] holds ids[2] and cards[1] holds ids[1].
            Assert.Equal(Enumerable.Reverse(ids), cards.Select(c => c.Aweme_Id));
            Assert.Equal("视频状态：正常", Ui.Find<Button>(cards[0], "btnStatus").Text);

            // With p2 as the signed-in account, acting on p1's posts fails. Privatising reports
            // error code 8, deleting reports 视频删除失败, and the post's status stays normal.
            TikTokHelper.TikTokServices.AccountManager.CurrentLoginAccount = "p2";
            var texts = RunSayingYes(() => Ui.Find<Button>(cards[0], "btnPrivateAweme").PerformClick());
            Assert.Equal(new[] { "操作失败，错误码：8" }, texts);
            Assert.Equal(new[] { "视频删除失败" }, RunSayingYes(() => Ui.Find<Button>(cards[1], "btnDeleteAweme").PerformClick()));
            Assert.Equal("视频状态：正常", Ui.Find<Button>(cards[1], "btnStatus").Text);
            TikTokHelper.TikTokServices.AccountManager.CurrentLoginAccount = "p1";
            // Signed in as p1, the same actions succeed: ids[2] becomes private and ids[1] is
            // deleted. The texts list is restarted here, so it holds only these two results.
            texts = RunSayingYes(() => Ui.Find<Button>(cards[0], "btnPrivateAweme").PerformClick());
            Assert.Equal("状态：私密", Ui.Find<Button>(cards[0], "btnStatus").Text);
            texts.AddRange(RunSayingYes(() => Ui.Find<Button>(cards[1], "btnDeleteAweme").PerformClick()));
            Assert.Equal(new[] { "操作成功，若需查看私密视频请至 我的—>发布列表—>私密作品", "视频已成功删除" }, texts);
            // After the delete, the state stored for ids[1] reads 1.
            Assert.Equal(1, TikTokHelper.TikTokServices.DbAccessService.GetAwemeState(ids[1]));

            Control.CheckForIllegalCrossThreadCalls = true; // the reload runs on a worker thread: controls written from it throw
            // The reload must drop the private and the deleted post, leaving one card.
            Ui.Find<Button>(form, "btnDelSeeSelf").PerformClick();
            Ui.Pump(() => flow.Controls.Count == 1);
            Ui.Pump(() => false, 300);
            // Set back so the cross-thread check does not stay on for later tests.
            Control.CheckForIllegalCrossThreadCalls = false;
            Assert.Equal(ids[0], flow.Controls.OfType<AwemeItem>().Single().Aweme_Id); // ids[2] private, ids[1] deleted
            form.Close();
        }

        [Fact]
        public void PostListButtonOpensThePostsAndQueuesTheOthersForRepublishing()
        {
            // Three posts are made. After the newest is picked, the other two, ids[1] and ids[0],
            // must be queued in that order.
            var ids = new[] { Publish("r1", "一"), Publish("r1", "二"), Publish("r1", "三") };
            Store(new DouYinAccount { Id = 1, DouYinUID = "r1", AccountNickName = "再发布" });
            var item = new AccountPushItem { Account = Stored()[0] };
            var host = Ui.Host(item);
            AccountAweme aweme = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var detail = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "AccountDetailForm" && f.Visible);
                if (detail == null) return;
                timer.Stop();
                // A second timer waits for the post page that the awemeQuery click opens; it is
                // started before that click.
                var inner = new Timer { Interval = 50 };
                inner.Tick += (s2, e2) =>
                {
                    aweme = Application.OpenForms.OfType<AccountAweme>().FirstOrDefault(f => f.Visible);
                    var flow = aweme == null ? null : Ui.Find<FlowLayoutPanel>(aweme, "flowLayoutPanel1");
                    // the note is written when the page has loaded; it disables the run button until a post is picked
                    if (flow == null || flow.Controls.Count < 3 || !Ui.Find<Control>(aweme, "materialLabel1").Text.StartsWith("备注")) return;
                    inner.Stop();
                    // 点选最新的作品：其余两个排队
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(flow.Controls[0], new object[] { EventArgs.Empty });
                    Ui.Find<Button>(aweme, "btnExeAweme").PerformClick();
                };
                inner.Start();
                Ui.Find<Button>(detail.Controls.OfType<AccountListTemplate>().Single(), "awemeQuery").PerformClick();
                detail.Close();
            };
            timer.Start();
            RunSayingYes(() => Ui.Find<Button>(item, "btnDetail").PerformClick());
            // Running the choice must have closed and disposed the post page.
            Assert.True(aweme.IsDisposed);
            // The task manager is the shared instance from SingleTonFormFactory. After showing and
            // closing it, the test expects exactly one task, keyed by the uid r1.
            var manager = TikTokHelper.Utils.SingleTonFormFactory.GetInstance<TaskManagerNewForm>();
            manager.Show();
            manager.Close();
            Ui.Pump(() => manager.Tasks.Count == 1);
            // The list queued for r1 holds the two unpicked posts, newest first.
            Assert.Equal(new[] { ids[1], ids[0] }, TikTokHelper.Utils.UserConfig.UserInfo.GetAwemeSendItemByUid("r1").FormAwemeList.Select(a => a.aweme_id));
            Assert.Equal("r1", manager.Tasks.Single().Key);
            host.Close();
        }

        [Fact]
        public void MatrixConsoleOpensTheConfiguredPage()
        {
            // The hosted control holds one Chromium browser, which must point at /matrix on the
            // app server. Calling .Result blocks until the page source has been read.
            var matrix = new Matrix();
            var form = Ui.Host(matrix);
            var browser = matrix.Controls.OfType<CefSharp.WinForms.ChromiumWebBrowser>().Single();
            Assert.Equal(Config.AppServerUrl + "/matrix", browser.Address);
            Assert.Contains("<title>矩阵管理</title>", CefSharp.WebBrowserExtensions.GetSourceAsync(browser).Result);
            form.Close();
        }

        [Fact]
        public void FolderPickerLoadsTheTreeLazilyAndReturnsTheCheckedRoots()
        {
            // Builds the tree temp/a/a1/a11/a111 and temp/b.
            foreach (var d in new[] { "a/a1/a11/a111", "b" }) Directory.CreateDirectory(Path.Combine(temp, d));
            var picker = new FolderMultipleSelection();
            List<string> chosen = null;
            picker.OnFolderSelected = list => chosen = list;
            picker.Show();
            var tree = Ui.Find<TreeView>(picker, "treeViewMS1");
            // Confirming with nothing checked must show the snack bar 你还未选择任何目录 on some open form.
            Ui.Find<Button>(picker, "btnConfirm").PerformClick();
            Assert.True(Ui.Pump(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<MaterialSkin.Controls.MaterialSnackBar>()).Any(s => s.Text == "你还未选择任何目录")));

            // FloderOnClick is private, so it is invoked by reflection with temp as the chosen
            // root folder.
            typeof(FolderMultipleSelection).GetMethod("FloderOnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(picker, new object[] { temp });
            var root = tree.Nodes.Cast<TreeNode>().Single();
            // Before any expand, the tree holds the root and two levels below it: a and its child
            // a1, which has no nodes yet.
            var a1 = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "a").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(("a1", 0), (a1.Text, a1.Nodes.Count)); // two levels only
            root.Expand();
            var a = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
            // Expanding a loads one more level under its children, so a1 now has a11, which itself
            // has no nodes.
            a.Expand();
            // a1 is taken again from a after the expand instead of reusing the node fetched before
            // it.
            a1 = a.Nodes[0];
            Assert.Equal(("a11", 0), (a1.Nodes[0].Text, a1.Nodes[0].Nodes.Count)); // one level deeper per expand

            // Both the root and a1 inside it are checked, yet the result holds only temp. A
            // checked node under a checked node is not returned on its own.
            root.Checked = true;
            a1.Checked = true;
            Ui.Find<Button>(picker, "btnConfirm").PerformClick();
            Assert.Equal(new[] { temp }, chosen);
            // Confirming with a choice must dispose the picker.
            Assert.True(picker.IsDisposed);
        }

        /// <summary>Runs the test on a fresh 账号管理 page, which reads itself as the shared instance.</summary>
        private static void OnAccountPage(Action<Page_Account> test)
        {
            // The page's private static _instance points at the fresh page during the test. It is
            // cleared in finally, so the next test does not get this test's page.
            var instance = typeof(Page_Account).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var page = new Page_Account();
            instance.SetValue(null, page);
            var form = Ui.Host(page);
            try { test(page); }
            finally { form.Close(); instance.SetValue(null, null); }
        }

        [Fact]
        public void CreateAccountSignsInByDouyinQrCodeAndStoresTheAccount()
        {
            Store();
            OnAccountPage(page =>
            {
                // This timer acts as the phone. It waits until the QR login form's private field
                // qr holds a QrCode with a Token, then requests /douyin/scan with that token.
                var scan = new Timer { Interval = 50 };
                scan.Tick += (s, e) =>
                {
                    var login = Application.OpenForms.OfType<frm_DouYinQrLogin>().FirstOrDefault(f => f.Visible);
                    var qr = login == null ? null : (TKSDK.DYHelper.QrCode)typeof(frm_DouYinQrLogin).GetField("qr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(login);
                    if (qr?.Token == null) return;
                    scan.Stop();
                    using (var c = new WebClient()) c.DownloadString($"{Config.AppServerUrl}/douyin/scan?token={qr.Token}"); // the phone
                };
                scan.Start();
                Ui.Find<Button>(page, "btnAdd").PerformClick();
                // The timer is disposed so it stops polling once the sign-in is done.
                scan.Dispose();
                var account = Stored().Single();
                // Expected: PlatformType 0, a 16-character uid, a cookie containing sessionid=, an
                // AccountGuid, and one card on the page for the same uid.
                Assert.Equal((0, 16), (account.PlatformType, account.DouYinUID.Length));
                Assert.Contains("sessionid=", account.cookie);
                Assert.NotNull(account.AccountGuid);
                Assert.Equal(account.DouYinUID, Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel").Controls.OfType<AccountPart>().Single().AccountInfo.DouYinUID);
            });
        }

        [Fact]
        public void TagSearchShowsTheCardsWithTheTypedTag()
        {
            // The three accounts carry the tags 美食, 旅行 and 美食探店.
            Store(new DouYinAccount { Id = 1, AccountNickName = "甲", work_domain = "美食" }, new DouYinAccount { Id = 2, AccountNickName = "乙", work_domain = "旅行" }, new DouYinAccount { Id = 3, AccountNickName = "丙", work_domain = "美食探店" });
            OnAccountPage(page =>
            {
                Ui.Find<TextBox>(page, "txtSearchKey").Text = "美食";
                Ui.Find<Button>(page, "btnSearch").PerformClick();
                // 美食 matches 美食 and 美食探店 but not 旅行. OrderBy on n == "丙" sorts false before true,
                // putting 甲 first, so the assertion does not depend on card order.
                Assert.Equal(new[] { "甲", "丙" }, Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel").Controls.OfType<AccountPart>().Select(c => c.AccountInfo.AccountNickName).OrderBy(n => n == "丙"));
            });
        }

        [Fact]
        public void TheAccountPageListsOnlyDouyinAccounts()
        {
            // The account with PlatformType 1 must be left out; the first account keeps the
            // default PlatformType 0.
            Store(new DouYinAccount { Id = 1, DouYinUID = "dy1", AccountNickName = "抖音号" }, new DouYinAccount { Id = 2, DouYinUID = "ks1", AccountNickName = "快手号", PlatformType = 1 });
            OnAccountPage(page =>
            {
                var flow = Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel");
                Assert.True(Ui.Pump(() => flow.Controls.Count > 0));
                Assert.Equal(new[] { "dy1" }, flow.Controls.OfType<AccountPart>().Select(c => c.AccountInfo.DouYinUID));
            });
        }

        [Theory]
        [InlineData(typeof(ksPage_Account), 1)]
        [InlineData(typeof(wxPage_Account), 2)]
        public void AccountListPagesByCategorySortSearchToggleAndTick(Type pageType, int platform)
        {
            // Stores 35 accounts, u1 to u35, in category 2, each with follower count i % 10; u35
            // has IsGiveUp set. One more account sits in category 3, and a Douyin account
            // (PlatformType 0) sits in category 2. Neither of these two may be listed.
            Store(Enumerable.Range(1, 35).Select(i => new DouYinAccount { Id = i, DouYinUID = "u" + i, AccountNickName = (i == 7 ? "搜索号" : "号") + i, cate_id = 2, DouYin_Follower_Count = i % 10, IsGiveUp = i == 35, PlatformType = platform })
                .Concat(new[] { new DouYinAccount { Id = 99, DouYinUID = "other", AccountNickName = "别的分类", cate_id = 3, PlatformType = platform }, new DouYinAccount { Id = 98, DouYinUID = "douyin", AccountNickName = "抖音号", cate_id = 2 } }).ToArray());
            var page = (Control)Activator.CreateInstance(pageType);
            var form = Ui.Host(page);
            Ui.Find<AccountCategoryCombox>(page, "accountCategoryCombox1").CategoryId = 2;
            Ui.Find<Button>(page, "btnRefshAccountList").PerformClick();
            var flow = Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel");
            // The first page shows u1 to u30, so a page holds 30 cards; the category-3 and Douyin
            // accounts are absent.
            Assert.Equal(Enumerable.Range(1, 30).Select(i => "u" + i), flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<Control>(page, "xPages1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "下一页").PerformClick();
            // The second page holds the remaining five, including u35 despite IsGiveUp.
            Assert.Equal(new[] { "u31", "u32", "u33", "u34", "u35" }, flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<ComboBox>(page, "comBoxSrot").SelectedIndex = 2; // 粉丝数降序
            // The sort runs across all 35 accounts, and tied accounts stay in id order. Counts 9
            // down to 2 fill 28 places, and u1 and u11 (count 1) complete page one at 30. Page two
            // is therefore u21 and u31 (count 1), then u10, u20 and u30 (count 0). The page stays
            // at two after sorting.
            Assert.Equal(new[] { "u21", "u31", "u10", "u20", "u30" }, flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<TextBox>(page, "txtSearchKey").Text = "搜索";
            Ui.Find<Button>(page, "btnSearch").PerformClick();
            // Only u7 matches 搜索, and the list stays on page 2, which is now empty.
            Assert.Empty(flow.Controls); // still on page 2
            Ui.Find<Control>(page, "xPages1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "首页").PerformClick();
            var card = flow.Controls.OfType<AccountPushItem>().Single();
            Assert.Equal("u7", card.Account.mainUserId);

            // Hiding info shrinks the card to 40 px, and the display-mode button sets it to 126.
            Ui.Find<Button>(page, "btnHiddenInfo").PerformClick();
            Assert.Equal(40, card.Height);
            Ui.Find<Button>(page, "btnDiplayModel").PerformClick();
            Assert.Equal(126, card.Height);

            // The same reflection call reads the batch list on both page types.
            var batch = (List<DouYinAccount>)pageType.GetProperty("CurrentBatchObj").GetValue(page);
            // Ticking the card adds its account to the batch list.
            Ui.Find<CheckBox>(card, "chkSelect").Checked = true;
            Assert.Equal("u7", batch.Single().mainUserId);
            Ui.Find<Button>(page, "btnRefshAccountList").PerformClick();
            Assert.True(card.IsDisposed, "a reload disposes the cards it replaces");
            // The batch survives the reload: the push button still counts 1.
            Assert.Equal("批量发布(1)", Ui.Find<Button>(page, "btnKSPush").Text);
            Assert.All(flow.Controls.OfType<AccountPushItem>(), c => Assert.Equal(126, c.Height)); // a reload keeps the chosen mode

            // This timer fills the account login form with the name 新号 and the uid new1, then
            // saves.
            var add = new Timer { Interval = 50 };
            add.Tick += (s, e) =>
            {
                var login = Application.OpenForms.OfType<frm_AccountLogin>().FirstOrDefault(f => f.Visible);
                if (login == null) return;
                add.Stop();
                (Ui.Find<MaterialTextBox2>(login, "txtName").Text, Ui.Find<MaterialTextBox2>(login, "txtUid").Text) = ("新号", "new1");
                Ui.Find<Button>(login, "btnSave").PerformClick();
            };
            add.Start();
            Ui.Find<Button>(page, "btnAdd").PerformClick();
            // The new account gets Id 100, one above the highest Id stored before (99), and
            // carries the page's platform.
            Assert.Equal(100, Stored().Single(a => a.DouYinUID == "new1").Id);
            Assert.Equal(platform, Stored().Single(a => a.DouYinUID == "new1").PlatformType);
            form.Close();
        }
    }
}
