// Video windows: the ffplay player with filters, the preview with mirror/speed/rotate, the wide preview.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms.Video;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class PlayerTests
    {
        /// <summary>
        /// Renders a one-second 160x120 test pattern at 10 fps with a sine tone into a new temp
        /// mp4, using the ffmpeg found on PATH. -shortest cuts the file to the shorter stream, and
        /// the method returns only after ffmpeg exits.
        /// </summary>
        private static string Clip()
        {
            // Eight hex characters of a new Guid give each call its own file name.
            var file = Path.Combine(Path.GetTempPath(), "vA_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".mp4");
            var p = Process.Start(new ProcessStartInfo("ffmpeg", $"-v error -y -f lavfi -i testsrc=duration=1:size=160x120:rate=10 -f lavfi -i sine=duration=1 -shortest \"{file}\"") { UseShellExecute = false });
            p.WaitForExit();
            return file;
        }

        /// <summary>
        /// null counts as not running, which covers a form whose player has not started yet.
        /// </summary>
        private static bool Running(Process p) => p != null && !p.HasExited;

        [Fact]
        public void FFplayer_PlaysFile_FilterReplacesPlayer_CloseKillsIt()
        {
            var form = new FFplayer { videoFile = Clip() };
            form.Show();
            Assert.True(Ui.Pump(() => Running(form.ffplay)));
            // The first process is kept so the test can check that it exits once the filter
            // restarts playback.
            var first = form.ffplay;
            Ui.Find<MaterialButton>(form, "materialButton4").PerformClick();
            // materialButton4 starts a new ffplay whose arguments contain the hflip filter.
            Assert.Contains("hflip", form.ffplay.StartInfo.Arguments);
            Assert.True(Ui.Pump(() => first.HasExited), "the previous player is stopped");
            Ui.Pump(() => false, 500);
            Assert.True(Running(form.ffplay), "ffplay plays the clip");
            // stabilise: the motion data that vidstabdetect left beside the clip is read
            Process.Start(new ProcessStartInfo("ffmpeg", $"-v error -y -i \"{form.videoFile}\" -vf vidstabdetect=result={Path.Combine(Path.GetDirectoryName(form.videoFile), "transforms.trf")} -f null -") { UseShellExecute = false }).WaitForExit();
            Ui.Find<MaterialButton>(form, "materialButton7").PerformClick();
            Ui.Pump(() => false, 1000);
            Assert.True(Running(form.ffplay), "ffplay plays the stabilised clip");
            // The current process is captured before Close, because closing the form is expected
            // to end it.
            var player = form.ffplay;
            form.Close();
            Assert.True(Ui.Pump(() => player.HasExited));
        }

        [Fact]
        public void VideoPreview_RaisesMirrorSpeedRotate_ReplaysWithFilters_CloseKillsPlayer()
        {
            // Each callback counts its own button, so one press of each gives (1, 1, 1).
            int mirror = 0, speed = 0, rotate = 0;
            var form = new VideoPreview(filePath: Clip())
            {
                VideoMirrorClick = () => mirror++,
                VideoSpeedChanged = () => speed++,
                VideoRotateChanged = () => rotate++,
                Title = "预览"
            };
            form.Show();
            Assert.True(Ui.Pump(() => Running(form.ffplay)));
            foreach (var name in new[] { "btnMirror", "btnSpeed", "btnRotate" })
                Ui.Find<MaterialButton>(form, name).PerformClick();
            Assert.Equal((1, 1, 1), (mirror, speed, rotate));
            // The three presses build a single filter chain in click order. setpts=0.8*PTS plays
            // at 1.25 times speed because each timestamp shrinks to 0.8, and transpose=1 turns the
            // picture 90 degrees clockwise.
            Assert.Contains("-vf \"hflip,setpts=0.8*PTS,transpose=1\"", form.ffplay.StartInfo.Arguments);
            Ui.Pump(() => false, 500);
            Assert.True(Running(form.ffplay));
            var player = form.ffplay;
            form.Close();
            Assert.True(Ui.Pump(() => player.HasExited));
        }

        [Fact]
        public void VideoPreviewHorizontalPlate_PlaysFile_CloseStopsPlayer()
        {
            var form = new VideoPreviewHorizontalPlate { playUrl = Clip() };
            form.Show();
            var player = Ui.Find<Panel>(form, "panel1").Controls.OfType<AxWindowsMediaPlayer>().Single();
            Ui.Pump(() => false, 500);
            Assert.True(Running(player.Process));
            // The process is kept so the test can check that it has exited after the form closes.
            var process = player.Process;
            form.Close();
            Assert.True(Ui.Pump(() => process.HasExited));
        }
    }
}
