/*
 * Drives the personal-centre windows: welcome page, tutorials, purchase and renewal, activation,
 * referral codes, withdrawals, the notification corner, themes and tips. Each test finds controls
 * by name, clicks them, and checks labels, grids and the messages raised. Toasts, Snacks and
 * CloseToasts read or close the ToastForm windows and MaterialSnackBar controls across
 * Application.OpenForms, so a message from any window can be asserted. Modal lets a test act
 * inside a dialog while the call that showed it is still blocked. Tests close the forms they open,
 * and several also close their toasts, because the open-forms list is global and the following
 * tests read it.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CefSharp.WinForms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Forms.Finance;
using TikTokHelper.V2.Forms.NotificationPanel;
using TikTokHelper.V2.Parts.Personal;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so two tests of the "ui"
    /// collection never share Application.OpenForms at the same moment.
    /// </summary>
    [Collection("ui")]
    public class PersonalFinanceTests
    {
        private readonly ServerFixture fixture;
        public PersonalFinanceTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Returns the Message of every ToastForm still open. Toasts raised earlier therefore stay
        /// visible to later assertions until CloseToasts runs.
        /// </summary>
        private static string[] Toasts() => Application.OpenForms.OfType<ToastForm>().Select(t => t.Message).ToArray();
        /// <summary>
        /// Searches only one level deep: a snack bar is found only when it is a direct child of an
        /// open form. Its Text is the message compared in the assertions.
        /// </summary>
        private static string[] Snacks() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<MaterialSnackBar>()).Select(s => s.Text).ToArray();
        /// <summary>
        /// ToList copies the open toasts first. Closing a form removes it from
        /// Application.OpenForms, which would otherwise change the collection while it is being
        /// enumerated.
        /// </summary>
        private static void CloseToasts() => Application.OpenForms.OfType<ToastForm>().ToList().ForEach(t => t.Close());

        /// <summary>Runs a modal-opening action; the first open T is handed to inside once it shows.</summary>
        private static T Modal<T>(Action open, Action<T> inside) where T : Form
        {
            // found stays null if no visible T appears before open returns, so a caller can assert
            // that the dialog appeared at all.
            T found = null;
            // A WinForms Timer ticks through the UI thread's message loop. It therefore still
            // fires while open is blocked inside a modal dialog's own loop, and a 50 ms interval
            // finds the dialog soon after it shows.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The Visible filter skips a T that exists but is not shown yet or has been
                // hidden.
                found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (found == null) return;
                // The timer is stopped before inside runs. Otherwise, while inside is busy or
                // closing the dialog, the next tick could hand the same form to inside a second
                // time.
                timer.Stop();
                inside(found);
            };
            timer.Start();
            // open blocks here until the dialog closes; the tick's call to inside is normally what
            // closes it.
            open();
            // If the dialog never appeared, the timer is still running at this point, and
            // disposing it stops further ticks.
            timer.Dispose();
            return found;
        }

        [Fact]
        public void PersonalCentreShowsTheWelcomePageAndRotatesNotices()
        {
            var part = new PersonalIndex();
            var form = Ui.Host(part);
            var panel = Ui.Find<Panel>(part, "panelXiaoGUo");
            // The welcome page is a ChromiumWebBrowser placed inside panelXiaoGUo. Single fails
            // unless exactly one browser is there.
            Assert.Equal("http://tool.template-site.example/template/view/gzh/gzh/", panel.Controls.OfType<ChromiumWebBrowser>().Single().Address);
            // 公告条：首个计时显示第二条公告
            var title = Ui.Find<MaterialLabel>(part, "infoTitle");
            Assert.True(Ui.Pump(() => title.Text != "", 8000));
            Assert.Equal("服务器维护通知", title.Text);
            form.Close();
        }

        [Fact]
        public void TutorialListOpensTheArticleWindow()
        {
            var part = new TeachMain();
            var form = Ui.Host(part);
            var list = Ui.Find<FlowLayoutPanel>(part, "flowLayoutPanel1");
            // Three tutorial items are expected, and the title check that follows fixes their
            // order.
            Assert.True(Ui.Pump(() => list.Controls.Count == 3));
            Assert.Equal(new[] { "快速入门", "批量发布教程", "视频去重教程" }, list.Controls.Cast<Control>().Select(c => Ui.Find<MaterialLabel>(c, "txtTitle").Text));
            // This presses View on the second item. The article window then reports "202", which
            // shows that each item passes its own id to ArticleDetail.
            Ui.Find<MaterialButton>(list.Controls[1], "btnView").PerformClick();
            // Single requires exactly one ArticleDetail to be open, so an earlier test must not
            // have left one behind.
            var article = Application.OpenForms.OfType<ArticleDetail>().Single();
            Assert.Equal("202", article.aId);
            article.Close();
            form.Close();
        }

        [Fact]
        public void BuyingPlacesAnOrderWithAQrThatStaysUnpaidAndTheAgreementIsBlockedWithoutSignIn()
        {
            var buy = new BuyNowForm();
            buy.Show();
            // metroTile2 chooses a plan. The price text and the QR image are asserted without
            // waiting, so the click must set them before it returns.
            Ui.Find<MaterialButton>(buy, "metroTile2").PerformClick();
            Assert.Equal("费用：159元", Ui.Find<MaterialLabel>(buy, "txt_Desc").Text);
            Assert.NotNull(Ui.Find<PictureBox>(buy, "pictureBox1").Image);
            Assert.Contains("请支付宝扫码支付", Toasts());
            // the first poll runs at once and answers unpaid: the window stays open
            Ui.Pump(() => false, 1500);
            // The unpaid poll answer must leave the buy window open and undisposed.
            Assert.False(buy.IsDisposed);
            Assert.DoesNotContain("账户充值成功", Toasts());
            // the sign-in was refused, so the account may not buy
            var agree = Ui.Find<MaterialCheckbox>(buy, "chkAgreeBuy");
            // The form's handler undoes the tick when buying is refused, so Checked reads false
            // right after being set.
            agree.Checked = true;
            Assert.False(agree.Checked);
            Assert.Contains("当前账户暂时不允许购买，请稍后再试！", Toasts());
            // The buy window's toasts are cleared before the renewal part so they do not carry
            // over into later tests.
            buy.Close();
            CloseToasts();

            var renew = new OldUserRenew();
            renew.Show();
            // Under the same refused sign-in, OldUserRenew still accepts the ticked agreement. Its
            // pay button stays visible, and pressing it prices the renewal at 205.
            Ui.Find<MaterialCheckbox>(renew, "chkAgreeBuy").Checked = true;
            var pay = Ui.Find<MaterialButton>(renew, "btnPay");
            Assert.True(pay.Visible);
            pay.PerformClick();
            Assert.Equal("费用：205元", Ui.Find<MaterialLabel>(renew, "txt_Desc").Text);
            Assert.NotNull(Ui.Find<PictureBox>(renew, "pictureBox1").Image);
            renew.Close();
            CloseToasts();
        }

        [Fact]
        public void AgreementDialogOpensFromTheBuyWindowAndCloses()
        {
            var buy = new BuyNowForm();
            buy.Show();
            // the 《购买协议》 label's click handler
            var click = typeof(BuyNowForm).GetMethod("materialLabel2_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The handler shows BuyAgreement as a dialog, so Modal presses materialButton1 inside
            // it while Invoke is still blocked.
            var agreement = Modal<BuyAgreement>(() => click.Invoke(buy, new object[] { null, EventArgs.Empty }),
                a => Ui.Find<MaterialButton>(a, "materialButton1").PerformClick());
            Assert.NotNull(agreement);
            // After the button is pressed, the dialog counts as closed whether it was disposed or
            // only hidden.
            Assert.True(agreement.IsDisposed || !agreement.Visible);
            buy.Close();
        }

        [Fact]
        public void ActivationIsRefusedWithItsOwnMessageForEmptyAndUnknownSerials()
        {
            var form = new Activation();
            form.Show();
            var button = Ui.Find<MaterialButton>(form, "btnActive");
            // The first press has an empty serial. Each refusal raises its own toast text, and the
            // form stays open after both.
            button.PerformClick();
            Assert.True(Ui.Pump(() => Toasts().Contains("请输入激活码")));
            // "ABCD-1234" is expected to be unknown, which produces the second refusal rather than
            // the empty-input one.
            Ui.Find<MaterialTextBox2>(form, "txtSerialNumber").Text = "ABCD-1234";
            button.PerformClick();
            Assert.True(Ui.Pump(() => Toasts().Contains("激活码无效或已被使用")));
            Assert.False(form.IsDisposed);
            form.Close();
            CloseToasts();
        }

        [Fact]
        public void RecommendCodeAndNiceNumberAreChangedOrRefusedAndThePersonalCentreRefreshes()
        {
            var centre = new PersonalIndex();
            var host = Ui.Host(centre);
            // SenderControl links the dialog back to the centre. That link is how the centre's
            // user info is expected to show the new referral code after the dialog closes.
            var form = new MyRecommendCode { SenderControl = centre };
            form.Show();
            var create = Ui.Find<MaterialButton>(form, "btnCreateCode");
            // btnCreateCode starts disabled and is expected to become enabled once the dialog has
            // loaded.
            Assert.True(Ui.Pump(() => create.Enabled));
            var text = Ui.Find<MaterialTextBox2>(form, "txtNiceNumber");
            var nice = Ui.Find<MaterialButton>(form, "btnNiceNumber");
            nice.PerformClick();
            // The empty-input message is checked at once, so the click makes that check
            // synchronously. The format message for "12ab" is waited for instead.
            Assert.Contains("你还未输入新的选号", Snacks());
            text.Text = "12ab";
            nice.PerformClick();
            Assert.True(Ui.Pump(() => Snacks().Contains("选号只能是4到11位数字")));
            // "88886666" has eight digits, inside the 4 to 11 digit range the refusal states, so
            // it is accepted and shown in label1.
            text.Text = "88886666";
            nice.PerformClick();
            Assert.True(Ui.Pump(() => Snacks().Contains("更改我的选号成功")));
            Assert.Equal("88886666", Ui.Find<MaterialLabel>(form, "label1").Text);
            // The same text box feeds both buttons. Twenty-one characters is one more than the
            // 20-character limit on a referral code, so this input is refused.
            text.Text = new string('a', 21);
            create.PerformClick();
            Assert.Contains("邀请码的长度不能超过20个字符", Snacks());
            text.Text = "VIP2026";
            // nice is expected to be enabled again before the next request. "VIP2026" has seven
            // characters, within the limit.
            Assert.True(Ui.Pump(() => nice.Enabled));
            create.PerformClick();
            Assert.True(Ui.Pump(() => Snacks().Contains("更改我的推荐号成功")));
            form.Close();
            // The centre's labUserInfo is expected to list the new code once the dialog has
            // closed.
            var info = Ui.Find<MaterialLabel>(centre, "labUserInfo");
            Assert.True(Ui.Pump(() => info.Text.Contains("推荐码：VIP2026")));
            host.Close();
        }

        [Fact]
        public void WeChatWithdrawalQrIsShownAndTheWindowClosesOnceScanned()
        {
            var form = new WeChatWithdramAccount();
            form.Show();
            var qr = Ui.Find<PictureBox>(form, "picWechatQrCode");
            // The QR image is waited for before any scan is sent.
            Assert.True(Ui.Pump(() => qr.Image != null));
            // a phone scans a code: the account is bound
            var ticket = (string)Utils.ApiService.GetUserWithDrawWeChatQrCode()["data"]["ticket"];
            // The scan goes to the app server through a separate WebClient, so the form can learn
            // of it only from the server. The form is then expected to dispose itself.
            using (var web = new WebClient()) web.DownloadString(Config.AppServerUrl + "/api/finance/wechatScan?ticket=" + ticket);
            Assert.True(Ui.Pump(() => form.IsDisposed));
        }

        [Fact]
        public void WithdrawShowsBalanceHistoryAndFlowAndRefusesBadAmounts()
        {
            var centre = new PersonalIndex();
            var host = Ui.Host(centre);
            var form = new WithdrawFlowForm { senderWelcome = centre };
            // Show(host) makes the host form this window's owner. senderWelcome is the centre
            // whose balance should reload after a withdrawal.
            form.Show(host);
            var balanceLabel = Ui.Find<MaterialLabel>(form, "labUserBalance");
            var flow = Ui.Find<DataGridView>(form, "gridUserMoneyList");
            var history = Ui.Find<DataGridView>(form, "gridWithdrawList");
            // The balance and at least two flow rows must have loaded, because the later amounts
            // are built from that balance.
            Assert.True(Ui.Pump(() => balanceLabel.Text != "0" && flow.Rows.Count >= 2));
            // For example, a balance of "50.00" gives 51.00 as the over-balance amount and "40.00"
            // after withdrawing 10, because decimal arithmetic keeps the scale.
            var balance = decimal.Parse(balanceLabel.Text);
            var withdrawn = history.Rows.Count;
            var amount = Ui.Find<MaterialTextBox2>(form, "txtWithdrawAmount");
            var confirm = Ui.Find<MaterialButton>(form, "btnConfirmWithdraw");
            // Both the empty amount and an amount one above the balance are refused at once. The
            // message for "abc" is waited for instead.
            confirm.PerformClick();
            Assert.Contains("请输入提现金额", Snacks());
            amount.Text = (balance + 1).ToString();
            confirm.PerformClick();
            Assert.Contains("您的余额不足", Snacks());
            amount.Text = "abc";
            confirm.PerformClick();
            Assert.True(Ui.Pump(() => Snacks().Contains("提现金额不正确")));
            amount.Text = "10";
            // Withdrawing 10 must add exactly one history row and lower the label to balance minus
            // 10. The label must match decimal's ToString formatting exactly.
            var shown = Ui.Run(confirm.PerformClick, () => history.Rows.Count == withdrawn + 1 && balanceLabel.Text == (balance - 10).ToString());
            // Only the submitted-for-review message may appear for a valid withdrawal.
            Assert.Equal(new[] { "提现申请已提交，请等待审核" }, shown);
            Assert.Equal("", amount.Text);
            // The new withdrawal sits in row 0, and its amount cell holds the decimal 10 rather
            // than text.
            Assert.Equal(10m, history.Rows[0].Cells["col_Amount"].Value);
            // the personal centre reloads its balance
            Assert.True(Ui.Pump(() => Ui.Find<MaterialLabel>(centre, "labUserInfo").Text.StartsWith("余额：" + (balance - 10))));
            form.Close();
            host.Close();
        }

        [Fact]
        public void NotificationCornerRestoresRunningTasksAndFollowsEvents()
        {
            // A running download (State true) is stored before the corner opens, so the corner has
            // to rebuild its row from storage. restored.Id is what ties the later event to that
            // row.
            var restored = Models.LogstTaskUserLogic.Add(new Models.LogstTaskUser { LogType = V2.Forms.NotificationPanel.Enum.LogTypeEnums.DownVideo, Name = "下载作品", Nickname = "小明", State = true });
            var corner = new LowerRightCorner();
            corner.Show();
            var list = Ui.Find<ListView>(corner, "lv1");
            // Each row is rendered as the text of sub item 1, then "|", then sub item 2: name,
            // then state.
            string[] Rows() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text).ToArray();
            Assert.Contains("下载作品(小明)|查看作品", Rows());
            // the restored download's own events reach its row
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.PublishVideo, null, new V2.Parts.NotificationPanel.WindowLogstFacade { LogType = V2.Forms.NotificationPanel.Enum.LogTypeEnums.DownVideo, Id = restored.Id, Name = "下载作品", Nickname = "小明" });
            Assert.Contains("下载作品(小明)|开始下载", Rows());
            var before = list.Items.Count;
            // StartBackTask adds a row for id 7001 with state "-", and FinishBackTask with the
            // same id removes it, returning the count to before.
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.StartBackTask, 7001, "合成视频");
            Assert.Contains("合成视频|-", Rows());
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.FinishBackTask, 7001);
            Assert.Equal(before, list.Items.Count);
            // a publish row is added, updated and removed when its state becomes "-"
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.PublishVideo, "v42", null, "发布作品(小红)", "等待");
            var facade = new V2.Parts.NotificationPanel.WindowLogstFacade { LogType = V2.Forms.NotificationPanel.Enum.LogTypeEnums.PublishVideo, BizId = "42", Name = "发布作品", Nickname = "小红" };
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.PublishVideo, null, facade);
            Assert.Contains("发布作品(小红)|开始发作品", Rows());
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.PublishVideoComplate, "-", facade);
            Assert.Equal(before, list.Items.Count);
            // materialButton3 hides the corner without closing it, so Close can still be called
            // afterwards.
            Ui.Find<MaterialButton>(corner, "materialButton3").PerformClick();
            Assert.False(corner.Visible);
            // with rows left, closing asks first
            Assert.Single(Ui.Run(corner.Close));
            corner.Dispose();
            // a disposed panel hears no more events
            var rows = list.Items.Count;
            V2.Utils.EventHelper.Dispatch(V2.Forms.NotificationPanel.Enum.EventType.StartBackTask, 7002, "合成视频");
            Assert.Equal(rows, list.Items.Count);
        }

        [Fact]
        public void ABackgroundTaskShowsItsRowInTheTaskNoticesUntilItEnds()
        {
            var corner = new LowerRightCorner();
            corner.Show();
            var list = Ui.Find<ListView>(corner, "lv1");
            bool Row() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "检测账号 h15");
            // The task body blocks on release, so its row can be seen while the task runs. Set
            // lets the task finish, after which the row must disappear.
            var release = new System.Threading.ManualResetEventSlim();
            var task = V2.Model.TaskManager.EnqueueImmediateTask("检测账号 h15", () => release.Wait());
            Assert.True(Ui.Pump(Row));
            release.Set();
            Assert.True(Ui.Pump(() => task.IsCompleted && !Row()));
            corner.Dispose();
        }

        [Fact]
        public void ThemeTileAppliesItsColourScheme()
        {
            // ThemeKey 1 is expected to set Global.ColorSchemeIndex to 1 when the tile's button is
            // pressed.
            var tile = new V2.Parts.SysConfig.Template_ThemPart { ThemeKey = 1 };
            var form = Ui.Host(tile);
            // The ?. covers the case where no scheme is set yet. before is then null, and any
            // applied colour differs from it.
            var before = MaterialSkin.MaterialSkinManager.Instance.ColorScheme?.PrimaryColor;
            Ui.Find<MaterialButton>(tile, "btnSetTheme").PerformClick();
            Assert.Equal(1, Global.ColorSchemeIndex);
            Assert.NotEqual(before, MaterialSkin.MaterialSkinManager.Instance.ColorScheme.PrimaryColor);
            // The index and the shared MaterialSkinManager are process-wide, so index 0 and the
            // default theme are put back for later tests.
            Global.ColorSchemeIndex = 0;
            V2.V2Common.ThemeHelper.InitDefaultTheme(null);
            form.Close();
        }

        [Fact]
        public void TipButtonHidesItselfOnceClicked()
        {
            var tip = new V2.Parts.TipHelpers.HP001();
            var form = Ui.Host(tip);
            var button = Ui.Find<MaterialButton>(tip, "materialButton1");
            // The button is made visible first, so hiding it can only be the click's doing. Its
            // text afterwards is a fixed message.
            button.Visible = true;
            button.PerformClick();
            Assert.False(button.Visible);
            Assert.Equal("未返回提交信号", button.Text);
            form.Close();
        }
    }
}
