// Toolbox subtitle tool (Tool_VideoRepair): burn recognised subtitles, extract them to .ass, refusals.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.Tools.ToolboxParts;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class VideoRepairTests
    {
        /// <summary>
        /// Runs ffmpeg with errors only and overwrite on. stderr is drained before WaitForExit so
        /// that a full pipe cannot stall the child process.
        /// </summary>
        private static void Exec(string args)
        {
            var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + args) { UseShellExecute = false, RedirectStandardError = true });
            p.StandardError.ReadToEnd();
            p.WaitForExit();
        }

        /// <summary>A folder with x.mp4: 3.2 s of picture, a tone at 0.5-1.2 s and 2.0-2.7 s, silence between.</summary>
        private static string Clip()
        {
            // A random 8-hex-character suffix under the temp folder keeps each test's files apart.
            var dir = Path.Combine(Path.GetTempPath(), "tbD_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            // The volume expression is 1 only inside 0.5-1.2 s and 2-2.7 s and 0 elsewhere, which
            // gives two separate spoken stretches to recognise. -shortest ends the file at the
            // shorter input.
            Exec($"-f lavfi -i color=c=gray:size=320x240:rate=10:duration=3.2 -f lavfi -i \"sine=f=440:d=3.2,volume='between(t,0.5,1.2)+between(t,2,2.7)':eval=frame\" -c:v libx264 -pix_fmt yuv420p -shortest \"{dir}/x.mp4\"");
            return dir;
        }


        /// <summary>
        /// Hosts the tool and fills its source and output folder boxes. add checks RadioAddSrt,
        /// which burns subtitles in; otherwise RadioExtSrt, which extracts them.
        /// </summary>
        private static Tool_VideoRepair Tool(string src, string outDir, bool add)
        {
            var tool = new Tool_VideoRepair();
            Ui.Host(tool);
            Ui.Find<MaterialTextBox2>(Ui.Find<Control>(tool, "folderSelect_Source"), "txtFolder").Text = src;
            Ui.Find<MaterialTextBox2>(Ui.Find<Control>(tool, "folderSelect_OutPut"), "txtFolder").Text = outDir;
            Ui.Find<MaterialRadioButton>(tool, add ? "RadioAddSrt" : "RadioExtSrt").Checked = true;
            return tool;
        }

        /// <summary>
        /// Writes the same value into all three Aliyun settings.
        /// </summary>
        private static void Keys(string key)
        {
            Properties.Settings.Default.AliyunKeyId = key;
            Properties.Settings.Default.AliyunKeySecret = key;
            Properties.Settings.Default.AliyunAppKey = key;
        }

        /// <summary>Runs Start and waits until the progress bar is full.</summary>
        private static void StartAndWait(Tool_VideoRepair tool)
        {
            // Completion is judged by the bar having a non-zero Maximum and being full, within
            // 60000 ms. The Maximum > 0 test keeps an untouched 0 of 0 bar from counting as full.
            var bar = Ui.Find<MaterialProgressBar>(tool, "progressBar1");
            Ui.Run(() => Ui.Find<MaterialButton>(tool, "btnStart").PerformClick(), () => bar.Maximum > 0 && bar.Value == bar.Maximum, 60000);
        }

        /// <summary>Gray bytes of the lower third of the frame at 0.8 s.</summary>
        private static byte[] LowerThird(string video)
        {
            // crop keeps the full width and one third of the height, starting two thirds down.
            // format=gray gives one byte per pixel, so two frames can be compared byte by byte.
            var raw = Path.GetTempFileName();
            Exec($"-ss 0.8 -i \"{video}\" -frames:v 1 -vf crop=iw:ih/3:0:2*ih/3,format=gray -f rawvideo \"{raw}\"");
            return File.ReadAllBytes(raw);
        }

        [Fact]
        public void AddBurnsTheRecognisedSubtitlesIntoTheClip()
        {
            Keys("key");
            var src = Clip();
            var tool = Tool(src, src, add: true);
            StartAndWait(tool);
            // Output goes into a SrtAdd_ folder named with today's date under the source folder.
            // If the file is missing, the assertion message lists every file found.
            var output = Path.Combine(src, "SrtAdd_" + DateTime.Now.ToString("yyyyMMdd"), "x.mp4");
            Assert.True(File.Exists(output), string.Join("|", Directory.GetFiles(src, "*", SearchOption.AllDirectories)));
            Assert.Contains("Dialogue:", File.ReadAllText(Path.Combine(src, "x.ass")));
            // 0.8 s lies inside the first tone. At least 50 gray bytes of the lower third must
            // differ by more than 40 between the source and output frames.
            byte[] before = LowerThird(Path.Combine(src, "x.mp4")), after = LowerThird(output);
            Assert.Equal(before.Length, after.Length);
            Assert.True(before.Zip(after, (a, b) => Math.Abs(a - b) > 40).Count(d => d) > 50);
        }

        [Fact]
        public void ExtractWritesOneTimedLinePerSpokenStretch()
        {
            Keys("key");
            var src = Clip();
            var tool = Tool(src, src, add: false);
            StartAndWait(tool);
            var ass = File.ReadAllText(Path.Combine(src, "x.ass"));
            // Only Dialogue lines shorter than a minute match. Times are parsed with the invariant
            // culture so the dot is read as the decimal point.
            var times = Regex.Matches(ass, @"Dialogue: 0,0:00:(\d\d\.\d\d),0:00:(\d\d\.\d\d)").Cast<Match>()
                .Select(m => new[] { double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) }).ToList();
            // Exactly two lines are expected, each within 0.1 s of the tone edges at 0.5/1.2 s and
            // 2.0/2.7 s.
            Assert.Equal(2, times.Count);
            Assert.InRange(times[0][0], 0.4, 0.6);
            Assert.InRange(times[0][1], 1.1, 1.3);
            Assert.InRange(times[1][0], 1.9, 2.1);
            Assert.InRange(times[1][1], 2.6, 2.8);
            // Extract writes x.ass next to the source and leaves no files in a SrtExt_ folder.
            Assert.False(Directory.Exists(Path.Combine(src, "SrtExt_" + DateTime.Now.ToString("yyyyMMdd"))) && Directory.GetFiles(Path.Combine(src, "SrtExt_" + DateTime.Now.ToString("yyyyMMdd"))).Any());
        }

        [Fact]
        public void AddWithoutAliyunKeysLogsTheFailureAndBurnsNothing()
        {
            Keys("");
            var src = Clip();
            var tool = Tool(src, src, add: true);
            StartAndWait(tool);
            // Neither an .ass file nor a burnt clip may exist. The log box must hold the failure
            // line for the first clip.
            Assert.False(File.Exists(Path.Combine(src, "x.ass")));
            Assert.False(File.Exists(Path.Combine(src, "SrtAdd_" + DateTime.Now.ToString("yyyyMMdd"), "x.mp4")));
            var log = Ui.Find<MaterialListBox>(tool, "logBox").Items.Cast<MaterialSkin.MaterialListBoxItem>().Select(i => i.Text);
            Assert.Contains("第1个：上传失败-没有自动获取到字幕", log);
        }

        [Fact]
        public void StartRefusesEmptyInputMissingOutputAndAlreadySubtitledClips()
        {
            var empty = Path.Combine(Path.GetTempPath(), "tbD_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(empty);
            var src = Clip();
            // start clicks btnStart and returns the single message that click shows.
            Func<Tool_VideoRepair, string> start = t => Ui.Run(() => Ui.Find<MaterialButton>(t, "btnStart").PerformClick()).Single();

            // An empty source folder is refused with a message that names the folder. A missing
            // output folder gets a message of its own.
            Assert.Equal("无工作可做 - " + empty, start(Tool(empty, src, add: false)));
            Assert.Equal("输出文件夹不存在", start(Tool(src, Path.Combine(src, "missing"), add: false)));

            // A mov_text subtitle stream is muxed into x.mp4 through a temporary file, which is
            // then moved back over the original. Add mode therefore finds every clip already
            // subtitled.
            File.WriteAllText(Path.Combine(src, "s.srt"), "1\n00:00:00,000 --> 00:00:01,000\nhi\n");
            Exec($"-i \"{src}/x.mp4\" -i \"{src}/s.srt\" -c copy -c:s mov_text \"{src}/x.mp4.tmp.mp4\"");
            File.Delete(Path.Combine(src, "x.mp4"));
            File.Move(Path.Combine(src, "x.mp4.tmp.mp4"), Path.Combine(src, "x.mp4"));
            Assert.Equal("视频都已包含有字幕，无需加入字幕，请尝试使用字幕提取!", start(Tool(src, src, add: true)));
        }
    }
}
