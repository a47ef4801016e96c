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
        internal static string Tool(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var o = p.StandardOutput.ReadToEndAsync(); p.StandardError.ReadToEnd(); p.WaitForExit();
            return o.Result.Trim();
        }

        internal static string Clip(string name, string src)
        {
            var path = Path.Combine(Path.GetTempPath(), "vd_" + name + ".mp4");
            if (!File.Exists(path)) Tool("ffmpeg", $"-y -f lavfi -i {src}:duration=2:size=160x120 -f lavfi -i sine=duration=2 -shortest -pix_fmt yuv420p \"{path}\"");
            return path;
        }

        private static string Floating(Form f) => string.Join("|", f.Controls.Find("floatingMessage", true).Select(c => c.Text));

        [Fact]
        public void ScenesAddAndRemoveAndSubmitBuildsTheTemplateWithMusicTextAndEndClip()
        {
            var form = new VideoTemplateCreator();
            var add = Ui.Find<Button>(form, "btnAddScene");
            var remove = Ui.Find<Button>(form, "btnRemoveScene");
            var panel = Ui.Find<FlowLayoutPanel>(form, "template_panle");
            Ui.Run(() =>
            {
                form.Show();
                add.PerformClick(); add.PerformClick();
                Assert.True(remove.Enabled);
                Assert.Same(form, ((VideoTemplateCreator_Item)panel.Controls[1]).FatherControl);
                remove.PerformClick();
                Assert.Equal(1, panel.Controls.Count);
                // 只有恰好两个场景时删除按钮可用
                Assert.False(remove.Enabled);

                Ui.Find<TextBox>(form, "txtTemplateName").Text = "demo";
                Ui.Find<TextBox>(form, "txtBeginVideo").Text = Clip("a", "testsrc=rate=25");
                Ui.Find<TextBox>(form, "txtEndVideo").Text = Clip("g", "color=c=green:rate=25");
                Ui.Find<TextBox>(form, "txtMusic").Text = Clip("m", "testsrc=rate=25");
                Ui.Find<TextBox>(form, "txtText").Text = "Hi: it's";
                Ui.Find<Button>(form, "btnSubmit").PerformClick();
            });
            Assert.StartsWith("模板已提交：T", Floating(form));
            var video = (string)typeof(VideoTemplateCreator).GetField("SuccessVideoUrl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            // 开头 2 秒 + 结尾 2 秒；背景音乐与原声合并成双声道
            Assert.InRange(double.Parse(Tool("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{video}\""), System.Globalization.CultureInfo.InvariantCulture), 3.8, 4.3);
            Assert.Equal("2", Tool("ffprobe", $"-v error -select_streams a -show_entries stream=channels -of csv=p=0 \"{video}\""));
            Assert.True(File.Exists(video + ".png"));
            form.Dispose();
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
            Assert.Null(typeof(VideoTemplateCreator).GetField("SuccessVideoUrl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
            form.Dispose();
        }
    }
}
