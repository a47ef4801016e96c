/*
 * Drives the VideoTemplateSubmit form through its submit button against the test server and checks
 * three outcomes: a full submit with the software choice made, a submit without that choice, and a
 * phone number the server refuses. In the full case a UI timer answers the ConfigAuthorPre dialog
 * and records the CefWindow address while Ui.Run pumps messages. The test then checks the query
 * sent to the author page, the uploaded header bytes, the removal of the local header folder and
 * the saved mobile number.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Parts.Tools;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Tests in the "ui" collection share one ServerFixture and run one after another, so the forms
    /// and message boxes of two tests never overlap.
    /// </summary>
    [Collection("ui")]
    public class TemplateSubmitTests
    {
        private readonly ServerFixture fixture;
        /// <summary>
        /// xUnit passes in the collection's fixture, so the server is running before any test here
        /// starts.
        /// </summary>
        public TemplateSubmitTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Builds an 11-digit number: "139" plus a value from 10000000 to 99999998, for example
        /// 13912345678; a fresh number keeps the later config-file check from matching an earlier
        /// run.
        /// </summary>
        private static string NewMobile() => "139" + new Random().Next(10000000, 99999999);

        /// <summary>
        /// Sets the software radio button and the mobile text before showing the form, and shows it
        /// modelessly so the caller can click and pump.
        /// </summary>
        private static VideoTemplateSubmit Open(string mobile, bool chooseSoftware)
        {
            var form = new VideoTemplateSubmit();
            Ui.Find<MaterialSkin.Controls.MaterialRadioButton>(form, "materialRadioButton1").Checked = chooseSoftware;
            Ui.Find<TextBox>(form, "txtMobile").Text = mobile;
            form.Show();
            return form;
        }

        [Fact]
        public void SubmitUploadsTheHeaderThenOpensTheAuthorPageWithTheUserQuery()
        {
            // Per the expected query, site and key are sent lower-cased: "AB" with N_SEQ 12 gives
            // un=ab_12 and "MacKey" gives ps=mackey, while the upload folder False_AB_12 keeps the
            // case.
            Configs.UserInfo = new NodeUserInfo { NODE_ID_SITE = "AB", N_SEQ = 12, NODE_KEY_MAC = "MacKey" };
            var headPath = Path.Combine(Configs.UserRootPath, "header");
            // Clears any header folder left by an earlier run, so the final check that it is gone
            // reflects this submit.
            if (Directory.Exists(headPath)) Directory.Delete(headPath, true);
            var picture = Path.Combine(Path.GetTempPath(), "ts2_header.png");
            // Small fixed content that is compared byte for byte with the uploaded copy.
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            var mobile = NewMobile();
            string page = null;
            var form = Open(mobile, true);
            // Runs on the UI thread every 50 ms while Ui.Run pumps, so it can answer windows that
            // open during the click.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because clicking OK or closing a form changes
                // Application.OpenForms.
                foreach (var pre in Application.OpenForms.OfType<ConfigAuthorPre>().Where(f => f.Visible).ToList())
                {
                    Ui.Find<TextBox>(pre, "txtHeader").Text = picture;
                    Ui.Find<Button>(pre, "btnOk").PerformClick();
                }
                foreach (var cef in Application.OpenForms.OfType<CefWindow>().Where(f => f.Visible).ToList())
                {
                    page = cef.webUrl;
                    cef.Close();
                }
            };
            timer.Start();
            try
            {
                // Clicks submit and pumps until the form is disposed or 10 s pass; any message-box
                // texts become the failure message.
                var texts = Ui.Run(() => Ui.Find<Button>(form, "btnSubmit").PerformClick(), () => form.IsDisposed);
                Assert.True(form.IsDisposed, string.Join("|", texts));
            }
            finally { timer.Dispose(); }

            Assert.Equal(Configs.TOOL_SHARE_TEMPLATE_AUTHOR + $"?un=ab_12&ps=mackey&mobile={mobile}", page);
            // The copy the test server stored for the upload, under the temp folder by host and
            // key path.
            var uploaded = Path.Combine(Path.GetTempPath(), "oss", "127.0.0.1", "ixretra-share", "share", "header", "False_AB_12", "header.png");
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(uploaded));
            Assert.False(Directory.Exists(headPath));
            Assert.Contains(mobile, File.ReadAllText(Configs.UserConfigPath));
        }

        [Fact]
        public void WithoutSoftwareChoiceNothingIsSentAndTheFormStaysOpen()
        {
            var mobile = NewMobile();
            var form = Open(mobile, false);
            var texts = Ui.Run(() => Ui.Find<Button>(form, "btnSubmit").PerformClick());
            // Without the software choice only this message appears and the button stays enabled.
            Assert.Contains("请先选择模板制作软件...", texts);
            Assert.False(form.IsDisposed);
            Assert.True(Ui.Find<Button>(form, "btnSubmit").Enabled);
            form.Close();
        }

        [Fact]
        public void ServerRefusalIsShownAndTheFormCloses()
        {
            // "12345" is refused by the server; its message is shown and the form still closes.
            var form = Open("12345", true);
            var texts = Ui.Run(() => Ui.Find<Button>(form, "btnSubmit").PerformClick(), () => form.IsDisposed);
            Assert.Contains("手机号格式不正确", texts);
            Assert.True(form.IsDisposed);
        }
    }
}
