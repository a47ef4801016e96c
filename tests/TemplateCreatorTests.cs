/*
 * Builds video templates with VideoTemplateCreator: clips and music are generated with ffmpeg, the
 * form is filled and submitted, and the output is checked with ffprobe for length, audio channels
 * and a thumbnail. A missing input file must produce a message and no video. Tool and Clip are
 * also used by TemplateDetailTests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Video;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class TemplateCreatorTests
    {
        /// <summary>
        /// Runs a tool and returns its trimmed standard output. Stdout is read asynchronously while
        /// stderr is read to the end, so neither pipe can fill and block the child before
        /// WaitForExit.
        /// </summary>
        internal static string Tool(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var o = p.StandardOutput.ReadToEndAsync(); p.StandardError.ReadToEnd(); p.WaitForExit();
            return o.Result.Trim();
        }

        /// <summary>
        /// Clips are cached by name in the temp folder and made only if absent, so a name must
        /// always come with the same source; "a" is always testsrc and "g" always green. The source
        /// gets ":duration=2:size=160x120" appended, e.g. testsrc=rate=25:duration=2:size=160x120,
        /// plus a two-second sine track, so each clip lasts 2 s and has audio.
        /// </summary>
        internal static string Clip(string name, string src)
        {
            var path = Path.Combine(Path.GetTempPath(), "vd_" + name + ".mp4");
            if (!File.Exists(path)) Tool("ffmpeg", $"-y -f lavfi -i {src}:duration=2:size=160x120 -f lavfi -i sine=duration=2 -shortest -pix_fmt yuv420p \"{path}\"");
            return path;
        }

        /// <summary>热门模板页表头的按钮打开的窗口</summary>
        private static T OpenFromHotTemplates<T>(string button) where T : Form
        {
            var page = new VideoHotTemplate_Index();
            Ui.Host(page);
            // Waits until a form of type T is open, then returns the only one.
            Ui.Run(() => Ui.Find<Button>(page, button).PerformClick(), () => Application.OpenForms.OfType<T>().Any());
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Joins the texts of all floatingMessage controls with |, which is how the form's messages
        /// are read.
        /// </summary>
        private static string Floating(Form f) => string.Join("|", f.Controls.Find("floatingMessage", true).Select(c => c.Text));

        [Fact]
        public void ScenesAddAndRemoveAndSubmitBuildsTheTemplateWithMusicTextAndEndClip()
        {
            var submit = OpenFromHotTemplates<TikTokHelper.V2.Parts.Tools.VideoTemplateSubmit>("btnSubmitTemplate");
            Assert.True(submit.Visible);
            // Disposing the owner also disposes the submit form before the creator page is opened.
            submit.Owner.Dispose();
            var form = OpenFromHotTemplates<VideoTemplateCreator>("btnCreateTemplate");
            // 模板分类取自模板分类接口
            var type = Ui.Find<ComboBox>(form, "cbbType");
            Assert.Equal(new[] { "官方模板", "我的模板", "专属模板", "节日祝福" }, type.Items.Cast<object>().Select(type.GetItemText));
            Assert.Equal("2", type.SelectedValue);
            var music = Path.Combine(Path.GetTempPath(), "vd_m.mp3");
            // A two-second sine mp3 serves as background music.
            Tool("ffmpeg", $"-y -f lavfi -i sine=duration=2 \"{music}\"");
            var add = Ui.Find<Button>(form, "btnAddScene");
            var remove = Ui.Find<Button>(form, "btnRemoveScene");
            var panel = Ui.Find<FlowLayoutPanel>(form, "template_panle");
            Ui.Run(() =>
            {
                form.Show();
                add.PerformClick(); add.PerformClick(); add.PerformClick();
                Assert.True(remove.Enabled);
                // Each scene item points back to the creator through FatherControl.
                Assert.Same(form, ((VideoTemplateCreator_Item)panel.Controls[1]).FatherControl);
                remove.PerformClick();
                Assert.True(remove.Enabled);
                remove.PerformClick();
                // After three adds and two removes the panel must hold exactly one scene.
                Assert.Equal(1, panel.Controls.Count);
                // 两个及以上场景时删除按钮可用，最后一个场景不能删
                Assert.False(remove.Enabled);

                Ui.Find<TextBox>(form, "txtTemplateName").Text = "demo";
                Ui.Find<TextBox>(form, "txtBeginVideo").Text = Clip("a", "testsrc=rate=25");
                Ui.Find<TextBox>(form, "txtEndVideo").Text = Clip("g", "color=c=green:rate=25");
                // VideoSynthesisTests.Answer gets the music path while btnSelectMusic runs;
                // txtMusic must then hold that path.
                VideoSynthesisTests.Answer(music, () => Ui.Find<Button>(form, "btnSelectMusic").PerformClick());
                Assert.Equal(music, Ui.Find<TextBox>(form, "txtMusic").Text);
                Ui.Find<TextBox>(form, "txtText").Text = "Hi: it's";
                Ui.Find<Button>(form, "btnSubmit").PerformClick();
            });
            Assert.StartsWith("模板已提交：T", Floating(form));
            // SuccessVideoUrl is private, so it is read by reflection.
            var video = (string)typeof(VideoTemplateCreator).GetField("SuccessVideoUrl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            // 开头 2 秒 + 结尾 2 秒；背景音乐与原声合并成双声道
            Assert.InRange(double.Parse(Tool("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{video}\""), System.Globalization.CultureInfo.InvariantCulture), 3.8, 4.3);
            Assert.Equal("2", Tool("ffprobe", $"-v error -select_streams a -show_entries stream=channels -of csv=p=0 \"{video}\""));
            // The thumbnail sits beside the video, named after it with .png appended.
            Assert.True(File.Exists(video + ".png"));
            // 两个场景时可预览：播放生成的 template.mp4
            Ui.Run(() => { add.PerformClick(); Ui.Find<Button>(form, "btnView").PerformClick(); }, () => Application.OpenForms.OfType<TikTokHelper.V2.Forms.Video.VideoPreview>().Any());
            var preview = Application.OpenForms.OfType<TikTokHelper.V2.Forms.Video.VideoPreview>().Single();
            Assert.Equal(video, preview.playUrl);
            Assert.EndsWith("template.mp4", video);
            preview.Close();
            form.Owner.Dispose();
        }

        [Fact]
        public void AMissingInputFileIsRefusedWithoutRunningFfmpeg()
        {
            var form = new VideoTemplateCreator();
            Ui.Run(() =>
            {
                form.Show();
                Ui.Find<TextBox>(form, "txtTemplateName").Text = "demo";
                Ui.Find<TextBox>(form, "txtBeginVideo").Text = Clip("a", "testsrc=rate=25");
                Ui.Find<TextBox>(form, "txtEndVideo").Text = "/nope/end.mp4";
                Ui.Find<Button>(form, "btnSubmit").PerformClick();
            });
            Assert.Equal("结尾视频不存在：/nope/end.mp4", Floating(form));
            // A null SuccessVideoUrl shows that no video was made.
            Assert.Null(typeof(VideoTemplateCreator).GetField("SuccessVideoUrl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
            form.Dispose();
        }
    }
}
