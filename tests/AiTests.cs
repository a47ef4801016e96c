/*
 * Drives the AI screens through their WinForms controls. The model tab downloads a model from the
 * URL in config.ini and lists it. The batch-draw form turns each non-empty prompt line into an
 * item whose create button generates images, and an item with an empty prompt is refused. Modal
 * dialogs opened by these clicks are closed by CloseWhen's timer, which polls the open forms while
 * Ui.Run pumps messages; its seen callback reads each dialog before closing it. The download test
 * edits config.ini and restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using TikTokHelper.V2.Parts.AI;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these forms and dialogs don't
    /// run at the same time as other "ui" tests.
    /// </summary>
    [Collection("ui")]
    public class AiTests
    {
        private readonly ServerFixture fixture;
        public AiTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>Closes the first visible modal window of type T once ready says so, handing it to seen first.</summary>
        private static Timer CloseWhen<T>(Func<T, bool> ready, Action<T> seen) where T : Form
        {
            // A WinForms timer ticks on the thread that created it and only while messages are
            // pumped, so the check runs inside the modal loop that the click starts; 50 ms keeps
            // the wait short.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // A dialog that is not yet ready stays open and is checked again on the next tick;
                // polling only stops when the caller disposes the returned timer, which each
                // caller here does with using.
                if (form == null || !ready(form)) return;
                // seen runs before Close so the dialog's controls are read while they still hold
                // their final values.
                seen(form);
                form.Close();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void AiTabDownloadsAModelWithProgressAndListsIt()
        {
            var part = new AiIndex();
            // Removing the model folder makes the download start from nothing and leaves exactly
            // one file for the list assertion.
            if (Directory.Exists(part.ModelDir)) Directory.Delete(part.ModelDir, true);
            var form = Ui.Host(part);
            int progress = 0;
            string done = null;
            void Download()
            {
                // The download dialog counts as finished once materialButton1 becomes visible; its
                // progress bar value and status label are captured then, before the dialog closes.
                using (CloseWhen<DownLoadInfo>(d => Ui.Find<MaterialButton>(d, "materialButton1").Visible, d =>
                {
                    progress = Ui.Find<MaterialProgressBar>(d, "materialProgressBar1").Value;
                    done = Ui.Find<MaterialLabel>(d, "materialLabel4").Text;
                }))
                    Assert.Empty(Ui.Run(Ui.Find<MaterialButton>(part, "btnDownload").PerformClick));
                Assert.Equal(100, progress);
                Assert.Equal("下载成功!", done);
            }
            Download();
            var model = Path.Combine(part.ModelDir, "sd-v1-5.safetensors");
            // The test expects the size=4 URL to yield 4 * 1024 * 1024 = 4194304 bytes.
            Assert.Equal(4 * 1024 * 1024, new FileInfo(model).Length);
            Assert.Equal(new[] { "sd-v1-5.safetensors" }, Ui.Find<ListBox>(part, "listModels").Items.Cast<string>());
            // a model of a few KB ends at 100 % too
            var ini = new V2.V2Common.IniFileHelper("config.ini");
            var url = ini.IniReadValue("AI", "ModelUrl");
            // The first file is deleted so the second download must write it again rather than
            // find it already there.
            File.Delete(model);
            try
            {
                // With size=0.002 the expected length is 2097 bytes: 0.002 × 1048576 = 2097.152,
                // with the fraction dropped.
                ini.IniWriteValue("AI", "ModelUrl", url.Replace("size=4", "size=0.002"));
                // Reset so that a 100 left from the first download cannot satisfy the second
                // check.
                progress = 0;
                Download();
                Assert.Equal(2097, new FileInfo(model).Length);
            }
            finally
            {
                // Restoring in finally keeps config.ini unchanged for later tests even when an
                // assertion above fails.
                ini.IniWriteValue("AI", "ModelUrl", url);
            }
            form.Close();
        }

        [Fact]
        public void BatchDrawMakesTheImagesOfEachPromptAndShowsOne()
        {
            // A fresh folder per run means the PNG count below sees only this test's images.
            var dir = Path.Combine(Path.GetTempPath(), "ai-models-" + Guid.NewGuid().ToString("N"));
            var draw = new AI_BatchDraw { Helper = new StableDiffusionSharp.SDHelper(), ImgDir = dir };
            draw.Show();
            // Three lines with an empty middle one; the empty line yields no item, so two items
            // are expected.
            Ui.Find<MaterialMultiLineTextBox2>(draw, "txtPrompts").Text = "红色 花\r\n\r\n猫";
            Ui.Find<NumericUpDown>(draw, "numImageNum").Value = 2;
            Ui.Find<NumericUpDown>(draw, "numWidth").Value = 128;
            Ui.Find<NumericUpDown>(draw, "numHeight").Value = 192;
            Ui.Find<MaterialButton>(draw, "btnAddItems").PerformClick();
            var items = Ui.Find<FlowLayoutPanel>(draw, "flowItems").Controls.OfType<ImageItem>().ToArray();
            Assert.Equal(2, items.Length);
            var item = items[0];
            // Lets queued messages be handled so the new items are set up before their buttons are
            // used.
            Application.DoEvents();
            var create = Ui.Find<MaterialButton>(item, "btnCreateImage");
            var images = Ui.Find<FlowLayoutPanel>(item, "flowImageList");
            // Ui.Run keeps pumping until the create button's text turns to the delete label, which
            // marks generation as done; the same button later deletes the images.
            Assert.Empty(Ui.Run(create.PerformClick, () => create.Text == "删除"));
            var pictures = images.Controls.OfType<PictureBox>().ToArray();
            Assert.Equal(2, pictures.Length);
            // Each image must come out at the 128 x 192 size set above, and both must be saved as
            // PNG files in ImgDir.
            Assert.All(pictures, p => Assert.Equal(new System.Drawing.Size(128, 192), p.Image.Size));
            Assert.Equal(2, Directory.GetFiles(dir, "*.png").Length);
            // Each picture's Tag holds JSON with the original prompt in Content and an English
            // version in EnContent, which must contain both words checked.
            var info = JObject.Parse((string)pictures[0].Tag);
            Assert.Equal("红色 花", (string)info["Content"]);
            Assert.Contains("red", (string)info["EnContent"]);
            Assert.Contains("flower", (string)info["EnContent"]);
            // clicking a picture opens it in the viewer with its settings
            Form viewer = null;
            using (CloseWhen<AI_ImageViewEditor>(v => true, v => viewer = v))
                Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pictures[0], new object[] { EventArgs.Empty }));
            Assert.NotNull(viewer);
            // A second click on the same button removes the item's pictures and sets its text back
            // to the create label.
            create.PerformClick();
            Assert.Empty(images.Controls);
            Assert.Equal("创建", create.Text);
            draw.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AnEmptyPromptIsRefused()
        {
            var draw = new AI_BatchDraw { Helper = new StableDiffusionSharp.SDHelper(), ImgDir = Path.GetTempPath() };
            draw.Show();
            Ui.Find<MaterialMultiLineTextBox2>(draw, "txtPrompts").Text = "猫";
            Ui.Find<MaterialButton>(draw, "btnAddItems").PerformClick();
            var item = Ui.Find<FlowLayoutPanel>(draw, "flowItems").Controls.OfType<ImageItem>().Single();
            Application.DoEvents();
            // The prompt is cleared after the item was created, so the check under test is the
            // item's own, made at click time.
            Ui.Find<MaterialMultiLineTextBox>(item, "txtContent").Text = "";
            // Ui.Run must return exactly one text, the refusal message.
            Assert.Equal(new[] { "请输入提示词" }, Ui.Run(Ui.Find<MaterialButton>(item, "btnCreateImage").PerformClick));
            draw.Close();
        }
    }
}
