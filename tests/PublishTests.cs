// Publishing windows: VideoPush posts each chosen account's drafts with the form's shop/POI/mention fields (now or by a
// Quartz cron task) and keeps its settings; EnterpriseMatrixPush downloads a matrix task's video and posts it for every
// account, honouring pause and stop; SelectAccounts queues marked accounts as many times as chosen and the queue publishes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.Forms.Accounts;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class PublishTests : IDisposable
    {
        private readonly string temp = Path.Combine(Path.GetTempPath(), "publish-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// xUnit constructs this class for each test, so every test writes back the account file
        /// exactly as it found it, or deletes it if there was none.
        /// </summary>
        private readonly string savedAccounts = File.Exists(DouYinModel.DataFile) ? File.ReadAllText(DouYinModel.DataFile) : null;
        /// <summary>
        /// The property reads the Platform section of config.ini on every access. All draft uploads
        /// and post lookups go to this base address.
        /// </summary>
        private static string DouYinUrl => new V2.V2Common.IniFileHelper("config.ini").IniReadValue("Platform", "DouYinUrl");

        public PublishTests()
        {
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            if (savedAccounts != null) File.WriteAllText(DouYinModel.DataFile, savedAccounts); else File.Delete(DouYinModel.DataFile);
            // The recursive delete removes every clip and folder that the test created under temp.
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Makes a one-second 64x48 test-pattern clip with no audio under temp and waits for ffmpeg
        /// to finish. Callers either read its bytes or copy the file.
        /// </summary>
        private string Video(string name)
        {
            var path = Path.Combine(temp, name);
            var p = Process.Start(new ProcessStartInfo("ffmpeg", $"-y -v error -f lavfi -i testsrc=duration=1:size=64x48:rate=10 \"{path}\"") { UseShellExecute = false });
            p.WaitForExit();
            return path;
        }

        /// <summary>
        /// Overwrites the whole data file with these accounts as a JSON array, so each call
        /// replaces whatever an earlier call stored.
        /// </summary>
        private static void SaveAccounts(params DouYinAccount[] accounts) =>
            File.WriteAllText(DouYinModel.DataFile, JsonConvert.SerializeObject(accounts));

        /// <summary>
        /// A new OpenId on every call keeps each run's posts apart on the server even when ids
        /// repeat. The token and guid follow the id; for example, id 4 gives "token4" and "guid4".
        /// </summary>
        private static DouYinAccount Account(int id, string name) => new DouYinAccount
        {
            Id = id, AccountNickName = name, DouYin_Nickname = name, OpenId = "open-" + Guid.NewGuid().ToString("N"), AccessToken = "token" + id, AccountGuid = "guid" + id
        };

        private static JObject Post(string url, byte[] body)
        {
            // UploadData sends a POST with the raw bytes as its body, and the reply is decoded as
            // UTF-8 and parsed as a JSON object.
            using (var client = new WebClient()) return JObject.Parse(Encoding.UTF8.GetString(client.UploadData(url, body)));
        }

        private static JArray Posts(string uid)
        {
            // Returns the "list" array of posts recorded for a uid. The uid is escaped before it
            // goes into the query string.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return (JArray)JObject.Parse(client.DownloadString(DouYinUrl + "/posts?uid=" + Uri.EscapeDataString(uid)))["list"];
        }

        /// <summary>Picks the accounts in the account dialog the start form opens; returns the accounts it lists.</summary>
        private static string[] PickAccounts(VideoPush form, params string[] names)
        {
            // listed stays null if the account dialog never shows.
            string[] listed = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<AccountList>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                var list = Ui.Find<CheckedListBox>(dialog, "listAccounts");
                // Cast<string> expects the list to hold plain account names.
                listed = list.Items.Cast<string>().ToArray();
                // Every item is set, and checked only if it is named, so ticks left from an
                // earlier pick are cleared as well.
                for (var i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, names.Contains((string)list.Items[i]));
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
            };
            timer.Start();
            // If the click blocks while the dialog is open, the timer tick is what confirms the
            // dialog and lets this call return.
            Ui.Find<Button>(form, "selPushAccounts").PerformClick();
            timer.Dispose();
            return listed;
        }

        [Fact]
        public void VideoPushListsTheStoredDouyinAccountsAndPostsToThem()
        {
            var a = new DouYinAccount { Id = 13, AccountNickName = "寅号", DouYinUID = "uid-" + Guid.NewGuid().ToString("N"), cookie = "sessionid=s13" };
            // Only 寅号 should be listed: 删号 has is_del 1 and 快号 has PlatformType 1, and the
            // assertion below shows that both are left out.
            SaveAccounts(a, new DouYinAccount { Id = 14, AccountNickName = "删号", is_del = 1 }, new DouYinAccount { Id = 15, AccountNickName = "快号", PlatformType = 1 });
            // This account has no OpenId, so its draft is stored under DouYinUID, and its post is
            // later looked up by that same uid.
            Post($"{DouYinUrl}/draft/upload?open_id={a.DouYinUID}&filename=v.mp4", File.ReadAllBytes(Video("v.mp4")));
            var form = new VideoPush();
            form.Show();
            Assert.Equal(new[] { "寅号" }, PickAccounts(form, "寅号"));
            Ui.Find<RadioButton>(form, "radioNormalPublish").Checked = true;
            Ui.Run(() => Ui.Find<Button>(form, "btnStartExecutePublish").PerformClick(), () => Posts(a.DouYinUID).Count == 1);
            form.Close();
            Assert.Single(Posts(a.DouYinUID));
        }

        [Fact]
        public void VideoPushPostsEachChosenAccountsDraftsAndKeepsItsSettings()
        {
            var a = Account(1, "甲号");
            var b = Account(2, "乙号");
            SaveAccounts(a, b);
            var draft = File.ReadAllBytes(Video("draft.mp4"));
            Post($"{DouYinUrl}/draft/upload?open_id={a.OpenId}&filename=draft.mp4", draft);
            // Both accounts get the same draft, but only 甲号 is picked, so 乙号 must end with no
            // post.
            Post($"{DouYinUrl}/draft/upload?open_id={b.OpenId}&filename=draft.mp4", draft);

            var form = new VideoPush();
            form.Show();
            PickAccounts(form, "甲号");
            // The label counts the picked accounts, which is one here.
            Assert.Equal("已选 1 个", Ui.Find<Label>(form, "labAccountNum").Text);
            Ui.Find<RadioButton>(form, "radioNormalPublish").Checked = true;
            Ui.Find<TextBox>(form, "txtShopName").Text = "驾校小店";
            Ui.Find<TextBox>(form, "txtMentions").Text = "@教练";
            Ui.Find<TextBox>(form, "txtPoiUrl").Text = "poi://1";
            Ui.Find<TextBox>(form, "PublishRounds").Text = "1";
            var messages = Ui.Run(() => Ui.Find<Button>(form, "btnStartExecutePublish").PerformClick(), () => Posts(a.OpenId).Count == 1);
            // 发布轮数 1: a draft added later is not posted by a second round a minute on
            Post($"{DouYinUrl}/draft/upload?open_id={a.OpenId}&filename=later.mp4", draft);
            // The expected result is false: the later draft must still be unposted after 62000 ms,
            // just past a minute.
            Assert.False(Ui.Pump(() => Posts(a.OpenId).Count == 2, 62000));
            form.Close();

            // A successful run raises no messages at all.
            Assert.Empty(messages);
            var post = (JObject)Posts(a.OpenId).Single();
            // The post's size equals the uploaded draft. Its text is "震惊", a value none of the
            // steps above typed in. The shop, mention and POI boxes map to shop_name,
            // mention_names and poi_url.
            Assert.Equal(draft.Length, (int)post["size"]);
            Assert.Equal("震惊", (string)post["desc"]);
            Assert.Equal("驾校小店", (string)post["fields"]["shop_name"]);
            Assert.Equal("@教练", (string)post["fields"]["mention_names"]);
            Assert.Equal("poi://1", (string)post["fields"]["poi_url"]);
            Assert.Empty(Posts(b.OpenId));

            // A new VideoPush shows the shop name and mentions again, so these settings last past
            // Close.
            var again = new VideoPush();
            again.Show();
            Assert.Equal("驾校小店", Ui.Find<TextBox>(again, "txtShopName").Text);
            Assert.Equal("@教练", Ui.Find<TextBox>(again, "txtMentions").Text);
            again.Close();
        }

        [Fact]
        public void VideoPushTimedPublishRunsAsACronTaskAndNoAccountIsRefused()
        {
            // accountList is static and shared by every VideoPush, so it is cleared first. With no
            // account picked, the only message is the prompt to pick one.
            VideoPush.accountList.Clear();
            var form = new VideoPush();
            form.Show();
            Ui.Find<RadioButton>(form, "radioNormalPublish").Checked = true;
            Assert.Equal(new[] { "请选择发布账号" }, Ui.Run(() => Ui.Find<Button>(form, "btnStartExecutePublish").PerformClick()));

            var a = Account(3, "丙号");
            SaveAccounts(a);
            Post($"{DouYinUrl}/draft/upload?open_id={a.OpenId}&filename=d.mp4", File.ReadAllBytes(Video("d.mp4")));
            PickAccounts(form, "丙号");
            Ui.Find<RadioButton>(form, "RadioTimingPublish").Checked = true;
            // The publish time is three seconds ahead. Right after the click nothing is posted,
            // and within 15 seconds exactly one post must appear.
            Ui.Find<DateTimePicker>(form, "timing").Value = DateTime.Now.AddSeconds(3);
            Ui.Run(() => Ui.Find<Button>(form, "btnStartExecutePublish").PerformClick());
            Assert.Empty(Posts(a.OpenId));
            Assert.True(Ui.Pump(() => Posts(a.OpenId).Count == 1, 15000));
            form.Close();
        }
        /// <summary>
        /// Creates a matrix job on the app server. The clip is the POST body, and the name, the
        /// text "矩阵正文" and a JSON list of accounts go into the escaped query; account 4 becomes sid
        /// "s4". The job id is read from data.job_id.
        /// </summary>
        private string MatrixJob(string name, params DouYinAccount[] accounts)
        {
            var list = new JArray(accounts.Select(a => new JObject { ["sid"] = "s" + a.Id, ["nickname"] = a.AccountNickName, ["open_id"] = a.OpenId, ["access_token"] = a.AccessToken }));
            var reply = Post($"{Config.AppServerUrl}/client/Douyin/materialCreate?name={Uri.EscapeDataString(name)}&text={Uri.EscapeDataString("矩阵正文")}&accounts={Uri.EscapeDataString(list.ToString())}", File.ReadAllBytes(Video("matrix.mp4")));
            return (string)reply["data"]["job_id"];
        }

        [Fact]
        public void EnterpriseMatrixPushDownloadsTheTaskVideoWithProgressAndPostsItForEveryAccount()
        {
            var a = Account(4, "丁号");
            var b = Account(5, "戊号");
            var job = MatrixJob("矩阵任务", a, b);
            var form = new EnterpriseMatrixPush();
            form.Show();
            var progress = new List<int>();
            var bar = Ui.Find<ProgressBar>(form, "bar_push");
            // StartJob returns a task whose result is the number of accounts posted to: 2 here,
            // and 0 in the stop test.
            var run = form.StartJob(job);
            // bar.Value is sampled on every poll, so at least one non-zero reading shows that the
            // download reported progress.
            Ui.Pump(() => { progress.Add(bar.Value); return run.IsCompleted; }, 20000);

            Assert.Equal(2, run.Result);
            Assert.Contains(progress, v => v > 0);
            Assert.Equal("任务完成：已发布 2/2", Ui.Find<Label>(form, "lab_taskStatus").Text);
            Assert.Equal("账号数：2", Ui.Find<Label>(form, "labAccountNums").Text);
            // The account list shows one AccountControl per job account, in the order the job
            // lists them.
            Assert.Equal(new[] { "丁号", "戊号" }, Ui.Find<FlowLayoutPanel>(form, "panel_accList").Controls.OfType<Parts.CommonParts.AccountControl>().Select(c => c.NickName));
            foreach (var account in new[] { a, b })
            {
                var post = (JObject)Posts(account.OpenId).Single();
                Assert.Equal("矩阵正文", (string)post["desc"]);
                // Each post's size equals the length of matrix.mp4, so the clip arrived whole for
                // every account.
                Assert.Equal(new FileInfo(Path.Combine(temp, "matrix.mp4")).Length, (long)post["size"]);
            }
            form.Close();
        }

        [Fact]
        public void EnterpriseMatrixPushWaitsWhilePausedAndStopsBeforeTheNextAccount()
        {
            var a = Account(6, "己号");
            var job = MatrixJob("暂停任务", a);
            var form = new EnterpriseMatrixPush();
            form.Show();
            // Pausing before StartJob holds the job from the start. After 1500 ms it is still
            // incomplete and has posted nothing.
            Ui.Find<Button>(form, "btnPause").PerformClick();
            var run = form.StartJob(job);
            Ui.Pump(() => run.IsCompleted, 1500);
            Assert.False(run.IsCompleted);
            Assert.Empty(Posts(a.OpenId));
            Ui.Find<Button>(form, "btnContinue").PerformClick();
            // Stop follows Continue at once and takes effect before the only account is posted, so
            // the result is 0 and the status reads stopped at 0/1.
            Ui.Find<Button>(form, "btnStop").PerformClick();
            Ui.Pump(() => run.IsCompleted);
            Assert.Equal(0, run.Result);
            Assert.Equal("任务已停止：已发布 0/1", Ui.Find<Label>(form, "lab_taskStatus").Text);
            Assert.Empty(Posts(a.OpenId));
            form.Close();
        }
        [Fact]
        public void SelectAccountsQueuesEachMarkedAccountAsManyTimesAsChosen()
        {
            var folder = Path.Combine(temp, "videos");
            Directory.CreateDirectory(folder);
            File.Copy(Video("v1.mp4"), Path.Combine(folder, "v1.mp4"));
            File.Copy(Video("v2.mp4"), Path.Combine(folder, "v2.mp4"));
            var a = Account(7, "庚号");
            a.Video_DefaultDir = folder;
            a.DouYinUID = "uid-" + Guid.NewGuid().ToString("N");
            var b = Account(8, "辛号");
            b.Video_DefaultDir = folder;
            var c = Account(9, "壬号");
            // 庚号 and 辛号 share the two-clip folder. 壬号 has douyinLoginStatus 4 and stays out of the
            // grid, which lists ids 7 and 8 only.
            c.douyinLoginStatus = 4;
            SaveAccounts(c, a, b);
            var form = new SelectAccounts();
            form.Show();
            var grid = Ui.Find<DataGridView>(form, "dv1");
            Assert.Equal(new[] { 7, 8 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["List_Id"].Value));
            // a click on a column header (row -1, as Windows reports it) leaves the marks alone; a click in a row flips that row's mark
            typeof(SelectAccounts).GetMethod("Dv1_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(2, -1) });
            // OnCellClick is protected on DataGridView. Raising it fires the grid's CellClick
            // event, so the form's handler runs as it would for a real click on row 1.
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 1) });
            Assert.Equal(new object[] { false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["List_IsSelected"].Value));
            Ui.Find<Button>(form, "btnSelAll").PerformClick();
            // btnSelAll marks every row, and the LeftMedia cell then chooses how many times each
            // account is queued: 2 for 庚号.
            grid.Rows[0].Cells["LeftMedia"].Value = "2";
            grid.Rows[1].Cells["LeftMedia"].Value = null; // left unchosen: queued no time
            var messages = Ui.Run(() => Ui.Find<Button>(form, "confirmSel").PerformClick(), () => form.IsDisposed);
            // Confirming raises only the warning about accounts without a proxy IP, and the dialog
            // closes itself.
            Assert.Equal(new[] { "未选择代理IP提交的账号，肯能因为登录环境异常而不能发布视频。" }, messages);
            Assert.True(form.IsDisposed);
            // 排队的两次各发布一个视频，任务数随之减回 0
            Assert.True(Ui.Pump(() => Posts(a.DouYinUID).Count == 2 && DouYinModel.SelectAllAccountList().All(x => x.TaskCount == 0), 20000));
        }
        [Fact]
        public void MultipleAccountTileOpensThePublishFormWhichFailsWithoutABrowserSignIn()
        {
            var a = Account(10, "癸号");
            SaveAccounts(a);
            // The tile takes the name and the id as text. "10" matches the stored account 10.
            var tile = new V2.Parts.DouYin.MultipleAccounts_Item("癸号", "10");
            var host = Ui.Host(tile);
            // Failed is read before the click, with a missing key counting as 0. The later check
            // can then require exactly one more failure; for example, 3 must become 4.
            var failed = Util.ProcessManager.Failed.TryGetValue(Util.MultipleAccountPublishTask.Key, out var n) ? n : 0;
            var timer = new Timer { Interval = 50 };
            // The tick presses btnOk on the publish form once that form is visible. Ticks before
            // the form appears do nothing because of the ?. operator.
            timer.Tick += (s, e) => Application.OpenForms.OfType<MultipleAccountPublish>().FirstOrDefault(f => f.Visible)?.Controls.OfType<Button>().Single(b => b.Name == "btnOk").PerformClick();
            timer.Start();
            // OnClick is protected on Control, so reflection raises the tile's Click event as a
            // user's click would.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tile, new object[] { EventArgs.Empty });
            timer.Dispose();
            Assert.True(tile.IsActive);
            Assert.True(tile.AccountForm.Visible);
            // Without a browser sign-in the publish task fails, raising the count for its key by
            // exactly one.
            Assert.True(Ui.Pump(() => Util.ProcessManager.Failed.TryGetValue(Util.MultipleAccountPublishTask.Key, out var m) && m == failed + 1));
            tile.AccountForm.Close();
            host.Close();

            var missing = new V2.Parts.DouYin.MultipleAccounts_Item("无号", "99");
            var host2 = Ui.Host(missing);
            // Id 99 is not among the stored accounts, so clicking the tile raises only the
            // not-found message.
            var messages = Ui.Run(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(missing, new object[] { EventArgs.Empty }));
            Assert.Equal(new[] { "该账号不存在" }, messages);
            host2.Close();
        }

        /// <summary>Shows the ks or wx account page with two stored accounts of category 2 (the first has a clip in its video folder); returns its cards by name.</summary>
        private Dictionary<string, V2.Parts.Accounts.AccountPushItem> AccountPage(Control page, int platform, out Form host)
        {
            var folder = Path.Combine(temp, "acc");
            Directory.CreateDirectory(folder);
            // Only the first account's video folder receives clip.mp4. The second account has no
            // folder.
            File.Copy(Video("clip.mp4"), Path.Combine(folder, "clip.mp4"));
            SaveAccounts(new DouYinAccount { Id = 21, DouYinUID = "p-21", DouYinUniqueId = "号21", AccountNickName = "一号", cate_id = 2, PlatformType = platform, Video_DefaultDir = folder },
                new DouYinAccount { Id = 22, DouYinUID = "p-22", AccountNickName = "二号", cate_id = 2, PlatformType = platform });
            host = Ui.Host(page);
            // The category is set before the refresh, so the list is filtered to category 2, which
            // holds both accounts.
            Ui.Find<V2.Parts.Accounts.AccountCategoryCombox>(page, "accountCategoryCombox1").CategoryId = 2;
            Ui.Find<Button>(page, "btnRefshAccountList").PerformClick();
            // Cards are keyed by accountName, and ToDictionary throws if two cards share a name.
            return Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel").Controls.OfType<V2.Parts.Accounts.AccountPushItem>().ToDictionary(c => c.Account.accountName);
        }

        [Fact]
        public void KuaishouBatchPublishOpensItsWindowWithATilePerTickedAccountAndLoadsThePublishPage()
        {
            var cards = AccountPage(new V2.Parts.Accounts.ksPage_Account(), 1, out var host);
            Ui.Find<CheckBox>(cards["一号"], "chkSelect").Checked = true;
            Ui.Find<CheckBox>(cards["二号"], "chkSelect").Checked = true;
            Ui.Find<Button>(host, "btnKSPush").PerformClick();
            var window = Application.OpenForms.OfType<KsMultipleAccountPublishing>().Single();
            // Both ticked accounts get a tile in ticked order. The first tile's file is the clip
            // from 一号's video folder.
            Assert.Equal(new[] { "一号", "二号" }, window.DouYinAccount.Select(t => t.AccountName));
            Assert.Equal(Path.Combine(temp, "acc", "clip.mp4"), window.DouYinAccount[0].dragFileLine.videoInfo.filePath);
            // The window's browser is expected to have loaded the platform's publish page.
            Assert.Equal("https://cp.kuaishou.com/article/publish/video", window.WebBrowser.Address);
            window.Dispose();
            host.Close();
        }

        [Fact]
        public void KuaishouCardUploadOpensTheCreatorPageWithTheAccountAndItsFirstClip()
        {
            var cards = AccountPage(new V2.Parts.Accounts.ksPage_Account(), 1, out var host);
            Ui.Find<Button>(cards["一号"], "btnUpload").PerformClick();
            var form = Application.OpenForms.OfType<KuaiShouVideoManage>().Single();
            // The form gets the account's first clip, and the page address carries 一号's DouYinUID,
            // p-21, in its query.
            Assert.Equal(Path.Combine(temp, "acc", "clip.mp4"), form.fileFullpath);
            var browser = Ui.Find<Panel>(form, "panel1").Controls.OfType<CefSharp.WinForms.ChromiumWebBrowser>().Single();
            Assert.StartsWith("https://cp.kuaishou.com/profile?fromHome=true&kuaishou.web.cp.api_ph=p-21&", browser.Address);
            form.Close();
            host.Close();
        }

        [Fact]
        public void WeixinBatchPublishKeepsTheTickedAccountsAndOpensNoPublishingWindow()
        {
            var cards = AccountPage(new V2.Parts.Accounts.wxPage_Account(), 2, out var host);
            Ui.Find<CheckBox>(cards["一号"], "chkSelect").Checked = true;
            Ui.Find<Button>(host, "btnKSPush").PerformClick();
            Assert.False(Application.OpenForms.OfType<MultipleAccountPublishing>().Any());
            // The button text counts the ticked accounts, (1) here, yet no
            // MultipleAccountPublishing window opens.
            Assert.Equal("批量发布(1)", Ui.Find<Button>(host, "btnKSPush").Text);
            host.Close();
        }

        [Fact]
        public void MatrixPagePushLinkRunsTheBackEndsMatrixTaskToAPostPerAccount()
        {
            var a = Account(23, "矩一");
            var job = MatrixJob("矩阵页任务", a);
            var matrix = new V2.Parts.Accounts.Matrix();
            var host = Ui.Host(matrix);
            // The console page is the only ChromiumWebBrowser inside the matrix control.
            var browser = matrix.Controls.OfType<CefSharp.WinForms.ChromiumWebBrowser>().Single();
            // the task's link on the console page, clicked: its script hands the push address to clientForm
            var link = System.Text.RegularExpressions.Regex.Match(CefSharp.WebBrowserExtensions.GetSourceAsync(browser).Result, "data-push=\"([^\"]*" + job + ")\"").Groups[1].Value;
            ((V2.Parts.Accounts.BoundObject)browser.JsObjects["clientForm"]).OpenWinPush(link);
            Assert.True(Ui.Pump(() => Posts(a.OpenId).Count == 1, 20000));
            // OpenWinPush opened exactly one EnterpriseMatrixPush window, and it is closed here.
            Application.OpenForms.OfType<EnterpriseMatrixPush>().Single().Close();
            host.Close();
        }

        [Fact]
        public void VideoPushFirstRoundPostsOnlyTheFirstAccountGroup()
        {
            var a = Account(11, "子号");
            var b = Account(12, "丑号");
            SaveAccounts(a, b);
            var draft = File.ReadAllBytes(Video("r.mp4"));
            // 子号 gets two drafts and 丑号 gets one.
            foreach (var account in new[] { a, a, b })
                Post($"{DouYinUrl}/draft/upload?open_id={account.OpenId}&filename=r.mp4", draft);
            var form = new VideoPush();
            form.Show();
            PickAccounts(form, "子号", "丑号");
            Ui.Find<RadioButton>(form, "radioNormalPublish").Checked = true;
            Ui.Find<TextBox>(form, "txtAccountInterval").Text = "1";
            // With a one-unit account interval and two rounds, the checks below run right after
            // the start click and see only what the first round posted.
            Ui.Find<TextBox>(form, "PublishRounds").Text = "2";
            Ui.Run(() => Ui.Find<Button>(form, "btnStartExecutePublish").PerformClick());
            // 第一轮只发第一组（子号）的全部草稿
            Assert.Equal(2, Posts(a.OpenId).Count);
            Assert.Empty(Posts(b.OpenId));
            form.Close();
        }

        [Fact]
        public void PickingAGoodInVideoPushFillsItsShopFields()
        {
            var form = new VideoPush();
            form.Show();
            // The timer polls for a visible SelectDouYinGoods form that holds a control named
            // good_37, searching through all nested children.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var goods = Application.OpenForms.OfType<SelectDouYinGoods>().FirstOrDefault(f => f.Visible);
                var item = goods?.Controls.Find("good_37", true).FirstOrDefault();
                if (item == null) return;
                timer.Stop();
                // BeginInvoke queues the click so that it runs after this tick returns rather than
                // inside it. OnClick is raised by reflection because it is protected.
                goods.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty })));
            };
            timer.Start();
            // A double click on the shop URL box opens the goods picker. The calls after it run
            // once the picker has been dealt with.
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Ui.Find<TextBox>(form, "txtShopUrl"), new object[] { EventArgs.Empty });
            timer.Dispose();
            Assert.Equal("鼠标", Ui.Find<TextBox>(form, "txtShopName").Text);
            // The URL box is filled with ProductUrl, and fetching that address returns JSON whose
            // data.Title matches the shop name.
            Assert.Equal(form.ProductUrl, Ui.Find<TextBox>(form, "txtShopUrl").Text);
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                Assert.Equal("鼠标", (string)JObject.Parse(client.DownloadString(form.ProductUrl))["data"]["Title"]);
            form.Close();
        }
    }
}
