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
    [Collection("ui")]
    public class AccountsTests : IDisposable
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        private readonly string savedAccounts = File.ReadAllText(Path.Combine(Data, "accounts.json"));
        private readonly string temp = Path.Combine(Path.GetTempPath(), "acc" + Guid.NewGuid().ToString("N"));

        public AccountsTests() => Directory.CreateDirectory(temp);

        public void Dispose()
        {
            File.WriteAllText(Path.Combine(Data, "accounts.json"), savedAccounts);
            foreach (var f in new[] { "categories.json", "awemes.json", "aweme_publish.json" }) File.Delete(Path.Combine(Data, f));
            Directory.Delete(temp, true);
        }

        private static void Store(params DouYinAccount[] accounts) =>
            File.WriteAllText(Path.Combine(Data, "accounts.json"), JsonConvert.SerializeObject(accounts));

        private static List<DouYinAccount> Stored() =>
            JsonConvert.DeserializeObject<List<DouYinAccount>>(File.ReadAllText(Path.Combine(Data, "accounts.json")));

        /// <summary>Publishes a clip to the stand-in platform as the account, returns the post id.</summary>
        private static string Publish(string uid, string text)
        {
            using (var c = new WebClient())
            {
                var up = JObject.Parse(Encoding.UTF8.GetString(c.UploadData(Config.AppServerUrl + "/douyin/upload?filename=a.mp4", new byte[] { 1, 2, 3 })));
                var post = c.UploadValues(Config.AppServerUrl + "/douyin/publish", new NameValueCollection { ["uid"] = uid, ["video_id"] = (string)up["video_id"], ["text"] = text });
                return (string)JObject.Parse(Encoding.UTF8.GetString(post))["aweme_id"];
            }
        }

        /// <summary>Answers the next Yes/No message box with Yes.</summary>
        private static Timer AnswerYes()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    var yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (yes != null) { timer.Stop(); yes.PerformClick(); }
                }
            };
            timer.Start();
            return timer;
        }

        [Theory]
        [InlineData(typeof(ksPage_Account))]
        [InlineData(typeof(wxPage_Account))]
        public void AccountListPagesByCategorySortSearchToggleAndTick(Type pageType)
        {
            Store(Enumerable.Range(1, 35).Select(i => new DouYinAccount { Id = i, DouYinUID = "u" + i, AccountNickName = (i == 7 ? "搜索号" : "号") + i, cate_id = 2, DouYin_Follower_Count = i % 10, IsGiveUp = i == 35 })
                .Concat(new[] { new DouYinAccount { Id = 99, DouYinUID = "other", AccountNickName = "别的分类", cate_id = 3 } }).ToArray());
            var page = (Control)Activator.CreateInstance(pageType);
            var form = Ui.Host(page);
            Ui.Find<AccountCategoryCombox>(page, "accountCategoryCombox1").CategoryId = 2;
            Ui.Find<Button>(page, "btnRefshAccountList").PerformClick();
            var flow = Ui.Find<FlowLayoutPanel>(page, "flow_AccountPanel");
            Assert.Equal(Enumerable.Range(1, 30).Select(i => "u" + i), flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<Control>(page, "xPages1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "下一页").PerformClick();
            Assert.Equal(new[] { "u31", "u32", "u33", "u34", "u35" }, flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<ComboBox>(page, "comBoxSrot").SelectedIndex = 2; // 粉丝数降序
            Assert.Equal(new[] { "u21", "u31", "u10", "u20", "u30" }, flow.Controls.OfType<AccountPushItem>().Select(c => c.Account.mainUserId));

            Ui.Find<TextBox>(page, "txtSearchKey").Text = "搜索";
            Ui.Find<Button>(page, "btnSearch").PerformClick();
            Assert.Empty(flow.Controls); // still on page 2
            Ui.Find<Control>(page, "xPages1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "首页").PerformClick();
            var card = flow.Controls.OfType<AccountPushItem>().Single();
            Assert.Equal("u7", card.Account.mainUserId);

            Ui.Find<Button>(page, "btnHiddenInfo").PerformClick();
            Assert.Equal(40, card.Height);

            var batch = (List<DouYinAccount>)pageType.GetProperty("CurrentBatchObj").GetValue(page);
            Ui.Find<CheckBox>(card, "chkSelect").Checked = true;
            Assert.Equal("u7", batch.Single().mainUserId);
            Ui.Find<Button>(page, "btnRefshAccountList").PerformClick();
            Assert.Equal("批量发布(1)", Ui.Find<Button>(page, "btnKSPush").Text);
            form.Close();
        }
    }
}
