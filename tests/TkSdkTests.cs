// TKSDK: Douyin QR sign-in through the back end, account info, video upload, role checks and access token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.TKSDK;
using TikTokHelper.TKSDK.DYHelper;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Shares the "ui" collection so the server fixture is started and these tests run apart from
    /// the UI tests.
    /// </summary>
    [Collection("ui")]
    public class TkSdkTests
    {
        /// <summary>
        /// Takes the fixture only so xUnit starts the server before these tests.
        /// </summary>
        public TkSdkTests(ServerFixture fixture) { }

        /// <summary>
        /// UTF-8 decoding keeps the Chinese text in the JSON replies intact.
        /// </summary>
        private static string Get(string url) { using (var c = new WebClient { Encoding = Encoding.UTF8 }) return c.DownloadString(url); }

        /// <summary>Runs the action and returns what it appended to the program log.</summary>
        private static string LogOf(Action action)
        {
            // The program log is one file per day, named app_yyyyMMdd.log under Logs.
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", $"app_{DateTime.Now:yyyyMMdd}.log");
            // Records the size before the action so only what it appended is returned: a log of
            // 1000 bytes that grows to 1200 yields the last 200 bytes.
            var before = File.Exists(log) ? new FileInfo(log).Length : 0;
            action();
            // Returns an empty string when no log file exists.
            return File.Exists(log) ? Encoding.UTF8.GetString(File.ReadAllBytes(log).Skip((int)before).ToArray()) : "";
        }

        [Fact]
        public void DouyinQrSignInGivesSessionCookiesAfterTheScan()
        {
            var qr = new QrCode();
            // The code image must be square and wider than 20 pixels.
            using (var image = qr.GetQrCode()) Assert.True(image.Width > 20 && image.Width == image.Height);
            var check = new QrCodeCheck(qr.Token, qr.Passport_Csrf_Token, qr.Passport_Csrf_Token_Default);
            // Before the scan the check reports false; the GET to /douyin/scan marks this token as
            // scanned on the server, after which the same check reports true.
            Assert.False(check.DoCheckScan());
            Get($"{Config.AppServerUrl}/douyin/scan?token={qr.Token}");
            Assert.True(check.DoCheckScan());
            // The redirect address and cookies from the successful check are exchanged for the
            // user's cookies, whose sessionid is 32 characters long.
            var cookies = new QrCodeGetCooke(check.NextUrl, check.NextCookiesDic);
            Assert.True(cookies.GetUserCookies());
            Assert.Equal(32, cookies.UserCookies["sessionid"].Length);
        }

        [Fact]
        public void QrSignInRefusalsReturnFalseAndLog()
        {
            var qr = new QrCode();
            qr.GetQrCode();
            var log = LogOf(() =>
            {
                // An unknown token is refused and logs "二维码已失效"; a made-up ticket returns false,
                // leaves UserCookies null and logs "登录凭证无效".
                Assert.False(new QrCodeCheck("unknown", qr.Passport_Csrf_Token, qr.Passport_Csrf_Token_Default).DoCheckScan());
                var forged = new QrCodeGetCooke("https://open.douyin.com/passport/sso/login/callback/?aid=5460&ticket=forged", new Dictionary<string, string> { ["ttwid"] = "x" });
                Assert.False(forged.GetUserCookies());
                Assert.Null(forged.UserCookies);
            });
            Assert.Contains("二维码已失效", log);
            Assert.Contains("登录凭证无效", log);
        }

        [Fact]
        public void AccountInfoCallsReachTheBackEndAndLogRefusals()
        {
            // One cookie is enough for the Douyin and Kuaishou calls; WeChat sends none of it, per
            // the comment below.
            var cookies = new Dictionary<string, string> { ["sessionid"] = "s1" };
            var douyin = new DouYinAccountInfo(cookies, Guid.NewGuid());
            var log = LogOf(() =>
            {
                Assert.True(douyin.GetAccountInfo());
                Assert.True(new KuaiShouAccountInfo(cookies, "{\"userId\":42}", Guid.NewGuid()).GetAccountInfo());
                Assert.False(new WeiXinAccountInfo(cookies).GetAccountInfo());
            });
            // Douyin sends its cookies and gets the account's uid; WeChat sends none, so the back end refuses it; Kuaishou sends its userinfo.
            Assert.Equal(16, douyin.DouYinUid.Length);
            // The absence of any log line naming the Douyin or Kuaishou call shows neither was
            // refused.
            Assert.DoesNotContain("douyin_GetAccountInfo", log);
            Assert.Contains("weixin_GetAccountInfo：未携带登录信息", log);
            Assert.DoesNotContain("kuaishou_GetAccountInfo", log);
            // An empty userinfo string makes Kuaishou send nothing, and it is refused with the
            // same message as WeChat.
            Assert.Contains("kuaishou_GetAccountInfo：未携带登录信息", LogOf(() => new KuaiShouAccountInfo(cookies, "", Guid.NewGuid()).GetAccountInfo()));
        }

        /// <summary>
        /// Creates a unique temp folder holding one a.mp4 whose bytes are 16 random GUID bytes plus
        /// UTF-8 text, so a download can be matched to this exact file; the uploader gets a uid,
        /// that folder, a nickname, a tag and the given mentions.
        /// </summary>
        private static DouYinVideoUpload Uploader(out byte[] video, string mentions)
        {
            var dir = Path.Combine(Path.GetTempPath(), "tksdk_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            video = Guid.NewGuid().ToByteArray().Concat(Encoding.UTF8.GetBytes("视频")).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "a.mp4"), video);
            return new DouYinVideoUpload { douYinUid = "uid1", video_DefaultDir = dir, douYin_Nickname = "小明", textTag = "#日常记录", mentions = mentions };
        }

        [Fact]
        public void DouyinUploadPublishesTheVideoWithItsMentions()
        {
            // Mentions are "name,id" pairs separated by "|".
            var upload = Uploader(out var video, "张三,123|李四,456");
            // The anchor type must come back as "2" in the published post.
            upload.anchorType = 2;
            // The out value is the video link on success and serves as the failure message
            // otherwise.
            Assert.True(upload.DouYinUpload(out var link), link);
            using (var c = new WebClient()) Assert.Equal(video, c.DownloadData(link));
            // Swapping /video? for /detail? on the link fetches the post's details as JSON.
            var post = JObject.Parse(Get(link.Replace("/video?", "/detail?")));
            Assert.Equal("2", (string)post["anchor_type"]);
            // The description is each mention prefixed with "@" and separated by spaces, then the
            // tag.
            Assert.Equal("@张三 @李四 #日常记录", (string)post["desc"]);
            // Mention ids are kept in the order the pairs were given.
            Assert.Equal(new[] { "123", "456" }, post["mentions"].Select(m => (string)m["id"]));
            // A second publish from the same settings mentions each account once.
            Assert.True(upload.DouYinUpload(out link), link);
            Assert.Equal("@张三 @李四 #日常记录", (string)JObject.Parse(Get(link.Replace("/video?", "/detail?")))["desc"]);
        }

        [Fact]
        public void DouyinUploadWithoutValidMentionsPublishesWithoutThem()
        {
            // An empty string, a non-numeric id and null each publish with only the tag and an
            // empty mentions list.
            foreach (var mentions in new[] { "", "张三,abc", null })
            {
                Assert.True(Uploader(out _, mentions).DouYinUpload(out var link), link);
                var post = JObject.Parse(Get(link.Replace("/video?", "/detail?")));
                Assert.Equal("#日常记录", (string)post["desc"]);
                Assert.Empty(post["mentions"]);
            }
        }

        [Fact]
        public void KuaishouUploadReturnsTheLinkOfThePublishedVideo()
        {
            // Kuaishou publishing returns a link under /kuaishou/ that serves the same bytes as
            // the local file.
            Assert.True(Uploader(out var video, null).KuaiShouUpload(out var link), link);
            Assert.Contains("/kuaishou/", link);
            using (var c = new WebClient()) Assert.Equal(video, c.DownloadData(link));
        }

        [Fact]
        public void KuaiShouVideoUploadLogsBothFolders()
        {
            // Random folder names let this run's log entry be found among entries from earlier
            // runs.
            var upload = new KuaiShouVideoUpload { video_DefaultDir = "默认_" + Guid.NewGuid(), video_IdeaDir = "创意_" + Guid.NewGuid() };
            // This call reports success with an empty message.
            Assert.True(upload.DouYinUpload(out var msg));
            Assert.Equal("", msg);
            // Scans every log named 原创视频上传日志_*; one must mention both folders after "获取".
            var logs = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"), "原创视频上传日志_*").Select(File.ReadAllText);
            Assert.Contains(logs, l => l.Contains("获取" + upload.video_DefaultDir) && l.Contains("获取" + upload.video_IdeaDir));
        }

        [Fact]
        public void ControlsHelperFindsNestedControlsAndSetsButtonsFromAnyThread()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var panel = new System.Windows.Forms.Panel();
                var inner = new System.Windows.Forms.Button { Name = "inner" };
                panel.Controls.Add(inner);
                form.Controls.Add(panel);
                form.Controls.Add(new System.Windows.Forms.Button { Name = "outer" });
                form.Show();
                var names = new List<string>();
                // Calls the callback for each Button in the tree, including the one inside the
                // panel; the order is not relied on, so names are sorted.
                ControlsHelper.FindCtl<System.Windows.Forms.Button>(form, b => names.Add(b.Name));
                Assert.Equal(new[] { "inner", "outer" }, names.OrderBy(n => n));
                Assert.Same(panel, ControlsHelper.FindCtlNotFound<System.Windows.Forms.Panel>(form));
                // Sets the button from a worker thread; the new state is checked while pumping,
                // since a change posted to the UI thread appears only once messages are processed.
                System.Threading.Tasks.Task.Run(() => ControlsHelper.SetButtonStatus(inner, false)).Wait();
                Assert.True(Ui.Pump(() => inner.Text == "请稍后" && !inner.Enabled, 3000));
                // On the UI thread, the enabled state and the text "开始" take effect at once, with
                // no pumping.
                ControlsHelper.SetButtonStatus(inner, true);
                Assert.Equal("开始", inner.Text);
                Assert.True(inner.Enabled);
            }
        }
    }
}
