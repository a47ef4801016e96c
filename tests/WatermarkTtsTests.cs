// Toolbox FFmpeg batch tools: watermark removal / text watermark, Aliyun TTS.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.Tools.ToolboxParts;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Runs the toolbox's FFmpeg batch tools end to end on tiny clips that ffmpeg builds from lavfi
    /// test sources in fresh temp folders. Each tool is hosted in a form, its folder pickers are
    /// filled through the Ui helpers, and Start is clicked; the tests then pump the message loop
    /// until an output file appears. Private fields and methods are reached by reflection where no
    /// control drives them. Results are judged by raw gray pixels, ffprobe durations or WAV
    /// headers, and refusals by the messages Ui.Run returns.
    /// </summary>
    [Collection("ui")]
    public class WatermarkTtsTests
    {
        /// <summary>
        /// Stderr is drained asynchronously so a chatty ffmpeg cannot fill that pipe and stall
        /// while stdout is copied; the whole stdout comes back as bytes.
        /// </summary>
        private static byte[] Exec(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.StandardError.ReadToEndAsync();
            var ms = new MemoryStream();
            p.StandardOutput.BaseStream.CopyTo(ms);
            p.WaitForExit();
            return ms.ToArray();
        }

        /// <summary>
        /// Makes a folder named tbC_ plus eight hex digits; given lavfi input arguments it also
        /// renders a.mp4 in yuv420p there.
        /// </summary>
        private static string Dir(string lavfi = null)
        {
            var dir = Path.Combine(Path.GetTempPath(), "tbC_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            if (lavfi != null) Exec("ffmpeg", $"-v error -y {lavfi} -pix_fmt yuv420p \"{Path.Combine(dir, "a.mp4")}\"");
            return dir;
        }



        /// <summary>
        /// Writes a private instance field by name; a misspelt name makes GetField return null and
        /// the call throw.
        /// </summary>
        private static void Set(object o, string field, object value) =>
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);

        private static object Get(object o, string field) =>
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>First frame as 8-bit gray, 160x120.</summary>
        private static byte[] Gray(string file) => Exec("ffmpeg", $"-v error -i \"{file}\" -frames:v 1 -f rawvideo -pix_fmt gray -");

        /// <summary>
        /// A one-second 160x120 test pattern at 10 fps with a sine tone; -shortest trims the output
        /// to the shorter input.
        /// </summary>
        private const string Clip = "-f lavfi -i testsrc=duration=1:size=160x120:rate=10 -f lavfi -i sine=duration=1 -shortest";

        /// <summary>
        /// Source and output folders are set before the caller clicks anything; the form comes back
        /// through out so each test can close it.
        /// </summary>
        private static Tool_WatermarkRemoval Watermark(string src, string outDir, out Form form)
        {
            var tool = new Tool_WatermarkRemoval();
            form = Ui.Host(tool);
            Ui.SetFolder(tool, "folderSelect_Source", src);
            Ui.SetFolder(tool, "folderSelect_OutPut", outDir);
            return tool;
        }

        [Fact]
        public void WatermarkRemovalDelogosTheTypedRectangle()
        {
            var src = Dir(Clip);
            var tool = Watermark(src, Dir(), out var form);
            Ui.Find<MaterialTextBox2>(tool, "txtWaterX").Text = "";
            // An empty X box must stop the run with the integer message before any ffmpeg work
            // starts.
            Assert.Equal(new[] { "水印区域请填写整数" }, Ui.Run(() => Ui.Find<MaterialButton>(tool, "btnStart").PerformClick()));
            foreach (var (box, v) in new[] { ("txtWaterX", "40"), ("txtWaterY", "30"), ("txtWaterW", "40"), ("txtWaterH", "30") })
                Ui.Find<MaterialTextBox2>(tool, box).Text = v;
            Ui.Find<MaterialButton>(tool, "btnStart").PerformClick();
            string output = null;
            // Output lands beside the source as a_*.mp4; waiting for a positive duration means the
            // file is complete enough to probe before its frame is read.
            Assert.True(Ui.Pump(() => (output = Directory.GetFiles(src, "a_*.mp4").FirstOrDefault()) != null && FFmpegHelper.GetVideoDuration(output) > 0, 60000));
            // Each frame is 160*120 = 19200 gray bytes, so pixel (x, y) sits at y*160+x.
            byte[] a = Gray(Path.Combine(src, "a.mp4")), b = Gray(output);
            double inside = 0, outside = 0; int nIn = 0, nOut = 0;
            for (int y = 0; y < 120; y++)
                for (int x = 0; x < 160; x++)
                {
                    int d = Math.Abs(a[y * 160 + x] - b[y * 160 + x]);
                    // The typed box spans x 40..79 and y 30..59; inRect shrinks it by 2 pixels to
                    // count only pixels surely covered, and nearRect grows it by 6 so the blended
                    // border around the box counts toward neither average.
                    bool inRect = x >= 42 && x < 78 && y >= 32 && y < 58, nearRect = x >= 34 && x < 86 && y >= 24 && y < 66;
                    if (inRect) { inside += d; nIn++; } else if (!nearRect) { outside += d; nOut++; }
                }
            // A mean change above 10 inside and below 3 far outside shows that only the rectangle
            // was altered.
            Assert.True(inside / nIn > 10, "inside changed: " + inside / nIn);
            Assert.True(outside / nOut < 3, "outside kept: " + outside / nOut);
            form.Close();
        }

        [Fact]
        public void WatermarkPreviewFrameIsCutAtTheSliderSecond()
        {
            // First second red, second second blue, joined into one two-second clip.
            var src = Dir("-f lavfi -i color=c=red:s=160x120:d=1 -f lavfi -i color=c=blue:s=160x120:d=1 -filter_complex [0][1]concat");
            var tool = Watermark(src, Dir(), out var form);
            var video = Path.Combine(src, "a.mp4");
            // With the slider at 60 the cut must land in the blue half, so a red frame would mean
            // the wrong second was taken.
            Ui.Find<MaterialSlider>(tool, "metroTrackBar1").Value = 60;
            Set(tool, "souceMedia", video);
            // The private duration field is given milliseconds, hence the multiplication by 1000.
            Set(tool, "duration", FFmpegHelper.GetVideoDuration(video) * 1000);
            var box = Ui.Find<PictureBox>(tool, "pictureBox1");
            // the worker touches the picture boxes only through the UI thread
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // CutPic is invoked directly by reflection and the run waits up to 20 seconds for
                // the picture box to receive an image; any message Ui.Run returns fails the test.
                Assert.Empty(Ui.Run(() => typeof(Tool_WatermarkRemoval).GetMethod("CutPic", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tool, null), () => box.Image != null, 20000));
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            Assert.NotNull(box.Image);
            var c = ((Bitmap)box.Image).GetPixel(80, 60);
            // The centre pixel of the preview must be blue, not red.
            Assert.True(c.B > 150 && c.R < 100, c.ToString());
            form.Close();
        }

        [Fact]
        public void WatermarkAddModeBurnsTheTextIntoANewVideo()
        {
            var src = Dir("-f lavfi -i color=c=black:s=160x120:d=1");
            var tool = Watermark(src, Dir(), out var form);
            Ui.Find<MaterialRadioButton>(tool, "RadioAdd").Checked = true;
            Ui.Find<MaterialTextBox2>(tool, "txtWords").Text = "水印 AB";
            Ui.Find<MaterialButton>(tool, "btnEdit").PerformClick();
            Ui.Find<MaterialButton>(tool, "btnStart").PerformClick();
            string output = null;
            Assert.True(Ui.Pump(() => (output = Directory.GetFiles(src, "a_*.mp4").FirstOrDefault()) != null && FFmpegHelper.GetVideoDuration(output) > 0, 60000));
            // The source is all black, so any gray byte above 100 can only come from the burnt-in
            // text.
            Assert.Contains(Gray(output), b => b > 100);
            // stop during a batch of six: the two running finish, the waiting ones never start
            var batch = Dir("-f lavfi -i color=c=black:s=1280x720:d=3");
            foreach (var n in "bcdef") File.Copy(Path.Combine(batch, "a.mp4"), Path.Combine(batch, n + ".mp4"));
            Ui.SetFolder(tool, "folderSelect_Source", batch);
            Ui.Find<MaterialButton>(tool, "btnStart").PerformClick();
            // Stop is clicked only once the first output exists, so at least one job had started.
            Assert.True(Ui.Pump(() => Directory.GetFiles(batch, "?_*.mp4").Any(), 30000));
            Ui.Find<MaterialButton>(tool, "btnStop").PerformClick();
            // Pumping with a condition that never holds just waits the full 10 seconds so any
            // running job can finish.
            Ui.Pump(() => false, 10000);
            // Up to 3 outputs are allowed, leaving room for a job that finished just as Stop
            // arrived.
            Assert.InRange(Directory.GetFiles(batch, "?_*.mp4").Length, 1, 3);
            form.Close();
        }

        [Fact]
        public void AliTtsSpeaksEachLineIntoItsOwnWav()
        {
            // All three Aliyun settings get the same value so the tool passes its key check.
            Properties.Settings.Default.AliyunKeyId = Properties.Settings.Default.AliyunKeySecret = Properties.Settings.Default.AliyunAppKey = "key";
            var tool = new Tool_AliTTS();
            var form = Ui.Host(tool);
            var panel = Ui.Find<Panel>(tool, "panel2");
            // OnClick is protected, so the label's click is raised by reflection; it fills panel2
            // with the voice entries read below.
            Ui.Run(() => Ui.Find<MaterialLabel>(tool, "materialLabel4").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<MaterialLabel>(tool, "materialLabel4"), new object[] { EventArgs.Empty }));
            var voice = panel.Controls.Cast<Control>().First().Controls.OfType<MaterialLabel>().First();
            Assert.Equal("小云", voice.Text);
            // Clicking the first entry's label, whose text was just checked, selects that voice.
            voice.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(voice, new object[] { EventArgs.Empty });
            Ui.SetFolder(tool, "folderSelect_OutPut", Dir());
            Ui.Find<MaterialTextBox2>(tool, "material_Txt1").Text = "第一句\r\n第二句";
            var bar = Ui.Find<MaterialProgressBar>(tool, "progressBar1");
            // Starting one second back tolerates coarse file timestamps, so only WAVs written by
            // this run are counted.
            var start = DateTime.Now.AddSeconds(-1);
            // Two text lines give two jobs, so the progress bar reaching 2 marks both as done.
            Assert.Empty(Ui.Run(() => Ui.Find<MaterialButton>(tool, "btnStart").PerformClick(), () => bar.Value == 2, 30000));
            // The WAVs go to AliTtstemp under the application folder, not to the chosen output
            // folder.
            var wavs = Directory.GetFiles(Path.Combine(Application.StartupPath, "AliTtstemp"), "Output_*.wav").Where(f => File.GetLastWriteTime(f) >= start).ToList();
            Assert.Equal(2, wavs.Count);
            Assert.All(wavs, w => Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(w), 0, 4)));
            // Deleting them keeps later runs from counting these files.
            wavs.ForEach(File.Delete);
            form.Close();
        }

        [Fact]
        public void EmptyInputOrMissingOutputIsRefused()
        {
            var empty = Dir();
            var missing = Path.Combine(empty, "nope");
            // Each case pairs source, output and the one message Start must give: an empty source,
            // a missing source and a missing output.
            foreach (var (input, output, expected) in new[] { (empty, empty, "无工作可做 - " + empty), (missing, empty, "文件夹不存在"), (empty, missing, "输出目录不存在") })
            {
                var tool = Watermark(input, output, out var form);
                Assert.Equal(new[] { expected }, Ui.Run(() => Ui.Find<MaterialButton>(tool, "btnStart").PerformClick()));
                form.Close();
            }
            var tts = new Tool_AliTTS();
            var f2 = Ui.Host(tts);
            Ui.SetFolder(tts, "folderSelect_OutPut", missing);
            Assert.Equal(new[] { "输出目录不存在" }, Ui.Run(() => Ui.Find<MaterialButton>(tts, "btnStart").PerformClick()));
            Ui.SetFolder(tts, "folderSelect_OutPut", empty);
            // With a valid output but no text the tool refuses with its no-work message.
            Assert.Equal(new[] { "无工作可做 - 文本文件" }, Ui.Run(() => Ui.Find<MaterialButton>(tts, "btnStart").PerformClick()));
            f2.Close();
        }
    }
}
