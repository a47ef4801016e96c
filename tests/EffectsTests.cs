// Video effects window: a library effect gets its 300-px preview clip made by ffmpeg; a double-click on its tile chooses it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Tools;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class EffectsTests
    {
        private static string Run(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.StandardError.ReadToEndAsync();
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text.Trim();
        }

        /// <summary>Library with one effect folder "fx.mp4" holding 转场视频.mp4 (a 2 s 160x120 clip with sound) and a loose copy a.mp4.</summary>
        private static string Library()
        {
            var lib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Accounts", "视频特效");
            if (Directory.Exists(lib)) Directory.Delete(lib, true);
            var fx = Directory.CreateDirectory(Path.Combine(lib, "fx.mp4")).FullName;
            Run("ffmpeg", $"-y -v error -f lavfi -i testsrc=duration=2:size=160x120:rate=25 -f lavfi -i sine=duration=2 -shortest \"{Path.Combine(fx, "转场视频.mp4")}\"");
            File.Copy(Path.Combine(fx, "转场视频.mp4"), Path.Combine(lib, "a.mp4")); // a loose clip, listed ahead of the folder, has no folder for previews
            return fx;
        }

        [Fact]
        public void OpeningMakesPreviewsAndDoubleClickChoosesTheEffect()
        {
            var fx = Library();
            var preview = Path.Combine(fx, ".preview.mp4");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(fx), "b.rar"), "Rar!"); // an archive that only unrar could open
            var form = new VideoEffects();
            Ui.Run(() => form.Show(), () => File.Exists(Path.Combine(fx, ".preview_cut.png")), 30000);
            form.Close();
            Assert.Equal("300,225", Run("ffprobe", $"-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"{preview}\""));
            Assert.True(File.Exists(Path.Combine(fx, ".preview.png")) && File.Exists(Path.Combine(fx, ".preview_cut.png")));

            // Second opening: the tile has its preview and its saved background, so a double-click chooses the library effect and closes.
            File.Copy(Path.Combine(fx, ".preview.png"), Path.Combine(fx, ".preview_bg.png"));
            form = new VideoEffects();
            Ui.Run(() => form.Show(), null, 2000);
            var tile = form.Controls.Find("flowLayoutPanel1", true).Single().Controls.OfType<Panel>()
                .SelectMany(p => p.Controls.OfType<PanelPlus>()).Single(t => t.AccessibleName == "fx.mp4");
            Assert.NotNull(tile.Image);
            Assert.NotNull(tile.Parent.BackgroundImage);
            Ui.Run(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { EventArgs.Empty }), () => !form.Visible, 5000);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);
        }
    }
}
