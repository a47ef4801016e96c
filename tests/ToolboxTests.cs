// Toolbox FFmpeg batch tools: background music, quality, format conversion, colour picker, the toolbox tab.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.Tools.ToolboxParts;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class ToolboxTests
    {
        /// <summary>
        /// Reads stderr asynchronously while reading stdout to the end so neither redirected pipe
        /// fills and stalls the process; returns stdout followed by stderr, where ffmpeg prints its
        /// reports.
        /// </summary>
        private static string Exec(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var err = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output + err.Result;
        }

        /// <summary>
        /// Creates a temp folder named "tbA_" plus 8 hex characters and, for each name given,
        /// renders a 0.6 s 160x120 test pattern at 10 fps with a 440 Hz tone; with no names the
        /// folder stays empty.
        /// </summary>
        private static string Dir(params string[] clips)
        {
            var dir = Path.Combine(Path.GetTempPath(), "tbA_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (var c in clips)
                Exec("ffmpeg", $"-v error -y -f lavfi -i testsrc=duration=0.6:size=160x120:rate=10 -f lavfi -i sine=frequency=440:duration=0.6 -shortest \"{Path.Combine(dir, c)}\"");
            return dir;
        }

        /// <summary>
        /// Prints only the requested values as bare CSV, for example "stream=width,height" on the
        /// sources gives "160,120".
        /// </summary>
        private static string Probe(string file, string entries) =>
            Exec("ffprobe", $"-v error -show_entries {entries} -of csv=p=0 \"{file}\"").Trim();

        /// <summary>Loudest level (dB) of the band around freq.</summary>
        private static double Band(string file, int freq)
        {
            // Filters to a narrow band around freq and lets volumedetect report on stderr; a line
            // "max_volume: -3.2 dB" parses to -3.2 using the invariant culture.
            var text = Exec("ffmpeg", $"-i \"{file}\" -af bandpass=f={freq}:width_type=q:w=8,volumedetect -f null -");
            var line = text.Split('\n').First(l => l.Contains("max_volume"));
            return double.Parse(line.Substring(line.IndexOf(':') + 1).Replace("dB", "").Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }



        /// <summary>
        /// Returns the texts of the tool's logBox entries in list order.
        /// </summary>
        private static string[] Log(Control tool) =>
            Ui.Find<MaterialListBox>(tool, "logBox").Items.Cast<MaterialSkin.MaterialListBoxItem>().Select(i => i.Text).ToArray();

        private static void Click(Control tool, string button) => Ui.Find<MaterialButton>(tool, button).PerformClick();

        /// <summary>Starts the tool and pumps until it logs that it is done; returns the outputs named with guids guids.</summary>
        private static string[] StartAndWait(Control tool, string outDir, int guids, int timeoutMs = 60000, Action started = null)
        {
            // The started callback runs straight after the click, before any pumping, so it sees
            // the state the click itself left.
            Click(tool, "btnStart");
            started?.Invoke();
            // Waits for the "处理已经完成了！" entry; on timeout the whole log becomes the failure
            // message.
            Assert.True(Ui.Pump(() => Log(tool).Contains("处理已经完成了！"), timeoutMs), string.Join("\n", Log(tool)));
            // Keeps outputs whose names start with guids runs of 32 hex digits followed by a
            // non-hex character and at least four more characters: for guids 2 that is 64 hex
            // digits and a name of 69 or more characters, so source names such as x.mp4 are never
            // picked up.
            return Directory.GetFiles(outDir).Where(f => Path.GetFileName(f).Length > 32 * guids + 4 && Path.GetFileName(f).Substring(0, 32 * guids).All(Uri.IsHexDigit)
                && !Uri.IsHexDigit(Path.GetFileName(f)[32 * guids])).ToArray();
        }

        [Fact]
        public void BgMusicMixesTheTrackUnderTheSoundInBothOrders()
        {
            // three clips for the one worker: 挨个选用 hands them over as it frees up, without holding the UI thread
            var src = Dir("x.mp4", "y.mp4", "z.mp4");
            var music = Path.Combine(src, "music");
            Directory.CreateDirectory(music);
            // The music is a 1500 Hz tone, apart from the clips' 440 Hz, so the mix can be
            // measured by band.
            Exec("ffmpeg", $"-v error -y -f lavfi -i sine=frequency=1500:duration=3 \"{Path.Combine(music, "m1.mp3")}\"");
            Exec("ffmpeg", $"-v error -y -f lavfi -i sine=frequency=1500:duration=3 \"{Path.Combine(music, "m2.mp3")}\"");
            foreach (var ascending in new[] { false, true })
            {
                var tool = new Tool_BgMusic();
                var form = Ui.Host(tool);
                var outDir = Dir();
                Ui.SetFolder(tool, "folderSelect_Source", src);
                Ui.SetFolder(tool, "folderSelect_OutPut", outDir);
                // 大文件优先 with one chosen mp3, 挨个选用 with the music folder
                Ui.SetFolder(tool, "folderSelect_bgm", ascending ? music : Path.Combine(music, "m1.mp3"));
                // Checked selects the mode that takes tracks one by one from the music folder;
                // unchecked uses the single chosen mp3.
                Ui.Find<MaterialRadioButton>(tool, "RadBgmAsc").Checked = ascending;
                // In ascending mode reads the private taskManager by reflection right after the
                // click; a _MaxIndex below 3 shows the click returned before all three clips were
                // queued.
                var outs = StartAndWait(tool, outDir, 2, started: () => Assert.True(!ascending || ((TKSDK.JobHelper.QueueManager)typeof(Tool_BgMusic)
                    .GetField("taskManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool))._MaxIndex < 3, "the click returns before the last clip is queued"));
                Assert.Equal(3, outs.Length);
                foreach (var o in outs)
                {
                    // ffprobe prints one codec per line; carriage returns are removed so Windows
                    // line ends compare equal.
                    Assert.Equal("h264\naac", Probe(o, "stream=codec_name").Replace("\r", ""));
                    // The 1500 Hz band must be more than 10 dB louder than in the source clip,
                    // proving the track was added.
                    Assert.True(Band(o, 1500) > Band(Path.Combine(src, "x.mp4"), 1500) + 10, "music audible");
                    // The 440 Hz tone must stay louder than the music.
                    Assert.True(Band(o, 440) > Band(o, 1500), "music under the original sound");
                }
                form.Close();
            }
        }

        [Fact]
        public void ChangeHighDefinitionChainsInterpolationSharpenAndUpscaleTo4K()
        {
            var src = Dir();
            // A small 64x36 source at 10 fps, so the 4K and 60 fps result comes entirely from the
            // tool.
            Exec("ffmpeg", $"-v error -y -f lavfi -i testsrc=duration=0.5:size=64x36:rate=10 \"{Path.Combine(src, "x.mp4")}\"");
            var outDir = Dir();
            var tool = new Tool_ChangeHighDefinition();
            var form = Ui.Host(tool);
            Ui.SetFolder(tool, "folderSelect_Source", src);
            Ui.SetFolder(tool, "folderSelect_OutPut", outDir);
            var outs = StartAndWait(tool, outDir, 3, 120000);
            // Exactly one output with three GUID prefixes, at 3840x2160 and 60 frames per second.
            Assert.Equal("3840,2160,60/1", Probe(Assert.Single(outs), "stream=width,height,r_frame_rate"));
            form.Close();
        }

        [Fact]
        public void AToolboxJobShowsItsRowInTheLowerRightTaskNoticesWhileItRuns()
        {
            var corner = new V2.Forms.NotificationPanel.LowerRightCorner();
            corner.Show();
            // The notice panel sits 5 pixels from the right edge of the working area and flush
            // with its bottom.
            Assert.Equal(new Point(SystemInformation.WorkingArea.Width - corner.Width - 5, SystemInformation.WorkingArea.Height - corner.Height), corner.Location);
            var list = Ui.Find<ListView>(corner, "lv1");
            // A matching row has the file name clip.mov in column 1 and "剪辑中" in column 2.
            bool Row() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "clip.mov" && i.SubItems[2].Text == "剪辑中");
            var src = Dir();
            // A 4 s clip keeps the conversion running long enough for its row to be seen.
            Exec("ffmpeg", $"-v error -y -f lavfi -i testsrc=duration=4:size=320x240:rate=25 \"{Path.Combine(src, "clip.mov")}\"");
            var tool = new Tool_FormatConversion();
            var form = Ui.Host(tool);
            Ui.SetFolder(tool, "folderSelect_Source", src);
            Ui.SetFolder(tool, "folderSelect_OutPut", Dir());
            Ui.Find<MaterialRadioButton>(tool, "radioMovToMp4").Checked = true;
            Click(tool, "btnStart");
            Assert.True(Ui.Pump(Row));
            Assert.True(Ui.Pump(() => Log(tool).Contains("处理已经完成了！"), 60000));
            // The row is removed once the batch has finished.
            Assert.False(Row());
            form.Close();
            corner.Dispose();
        }

        [Fact]
        public void FormatConversionConvertsCompressesAndReshapes()
        {
            var src = Dir("x.mov", "x.mp4");
            // Each mode must produce exactly one single-GUID output from the two sources.
            foreach (var mode in new[] { "radioMovToMp4", "materialRadioButton1", "materialRadioButton2", "materialRadioButton3" })
            {
                var tool = new Tool_FormatConversion();
                var form = Ui.Host(tool);
                var outDir = Dir();
                Ui.SetFolder(tool, "folderSelect_Source", src);
                Ui.SetFolder(tool, "folderSelect_OutPut", outDir);
                Ui.Find<MaterialRadioButton>(tool, mode).Checked = true;
                var o = Assert.Single(StartAndWait(tool, outDir, 1));
                // Takes the first stream line, for example "160,120", as width and height.
                var size = Probe(o, "stream=width,height").Split('\n')[0].Split(',').Select(int.Parse).ToArray();
                switch (mode)
                {
                    case "radioMovToMp4":
                        Assert.EndsWith("x.mp4", o);
                        Assert.Contains("mp4", Probe(o, "format=format_name"));
                        break;
                    case "materialRadioButton1":
                        // This mode must cut the audio to at most 100000 bits per second.
                        Assert.True(int.Parse(Exec("ffprobe", $"-v error -select_streams a -show_entries stream=bit_rate -of csv=p=0 \"{o}\"").Trim()) <= 100000);
                        break;
                    case "materialRadioButton2":
                        // Ratios are compared to one decimal place: 9/16 = 0.5625 rounds to 0.6,
                        // as does 160x284; the width must stay 160.
                        Assert.Equal(9.0 / 16, (double)size[0] / size[1], 1);
                        Assert.Equal(160, size[0]);
                        break;
                    default:
                        // 16/9 rounds to 1.8, as does 213x120; the height must stay 120.
                        Assert.Equal(16.0 / 9, (double)size[0] / size[1], 1);
                        Assert.Equal(120, size[1]);
                        break;
                }
                form.Close();
            }
        }

        [Fact]
        public void ToolsRefuseAnEmptyInputOrMissingOutputFolderAndStopEndsTheBatch()
        {
            var empty = Dir();
            var tool = new Tool_ChangeHighDefinition();
            var form = Ui.Host(tool);
            Ui.SetFolder(tool, "folderSelect_Source", empty);
            Ui.SetFolder(tool, "folderSelect_OutPut", Dir());
            Click(tool, "btnStart");
            // Only processes messages for 200 ms so the click's log entry is written.
            Ui.Pump(() => false, 200);
            Assert.Contains("当前目录下没有mp4视频文件！", Log(tool));
            Ui.SetFolder(tool, "folderSelect_OutPut", "");
            Click(tool, "btnStart");
            Ui.Pump(() => false, 200);
            // Read at index 0, which after the earlier refusal holds this newer message.
            Assert.Equal("请先选择“输出目录”", Log(tool)[0]);
            form.Close();

            var conv = new Tool_FormatConversion();
            form = Ui.Host(conv);
            // Starting with no processing mode chosen is refused.
            Click(conv, "btnStart");
            Ui.Pump(() => false, 200);
            Assert.Equal("请先选择要处理的方式", Log(conv)[0]);
            form.Close();

            // Stop right after Start: the queued clips are dropped and nothing is finished
            var src = Dir("x.mp4", "y.mp4", "z.mp4");
            var outDir = Dir();
            var music = Dir();
            Exec("ffmpeg", $"-v error -y -f lavfi -i sine=frequency=1500:duration=1 \"{Path.Combine(music, "m.mp3")}\"");
            var bgm = new Tool_BgMusic();
            form = Ui.Host(bgm);
            Ui.SetFolder(bgm, "folderSelect_Source", src);
            Ui.SetFolder(bgm, "folderSelect_OutPut", outDir);
            Ui.SetFolder(bgm, "folderSelect_bgm", Path.Combine(music, "m.mp3"));
            Click(bgm, "btnStart");
            // Stop is clicked before any pumping, so the queued clips never get processed.
            Click(bgm, "btnStop");
            Ui.Pump(() => false, 3000);
            Assert.Equal("处理已经停止完成!", Log(bgm)[0]);
            // No name of 69 characters, the length of a two-GUID output, may exist.
            Assert.DoesNotContain(Directory.GetFiles(outDir), f => Path.GetFileName(f).Length == 64 + 5);
            // 挨个选用 with no music chosen is refused before anything is queued
            Ui.Find<MaterialRadioButton>(bgm, "RadBgmAsc").Checked = true;
            Ui.SetFolder(bgm, "folderSelect_bgm", "");
            Click(bgm, "btnStart");
            Ui.Pump(() => false, 200);
            Assert.Equal("请重新选中背景音乐起始文件！", Log(bgm)[0]);
            form.Close();

            // quality and format conversion also hand the clips to the one worker as it frees up, without holding the UI thread
            foreach (var batchTool in new Control[] { new Tool_ChangeHighDefinition(), new Tool_FormatConversion() })
            {
                form = Ui.Host(batchTool);
                Ui.SetFolder(batchTool, "folderSelect_Source", src);
                Ui.SetFolder(batchTool, "folderSelect_OutPut", Dir());
                // Format conversion refuses to start without a mode, so one is chosen.
                if (batchTool is Tool_FormatConversion) Ui.Find<MaterialRadioButton>(batchTool, "materialRadioButton1").Checked = true;
                Click(batchTool, "btnStart");
                // Same reflection check as in the music test: the click returns before the third
                // clip is queued.
                Assert.True(((TKSDK.JobHelper.QueueManager)batchTool.GetType().GetField("taskManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(batchTool))._MaxIndex < 3);
                Click(batchTool, "btnStop");
                form.Close();
            }
        }

        [Fact]
        public void ColorPickerPicksTheColourUnderTheClick()
        {
            // A borderless 100x100 form at 40,40 in a known colour gives a solid area to pick
            // from.
            var form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(40, 40), Size = new Size(100, 100), BackColor = Color.FromArgb(12, 200, 34) };
            form.Show();
            // Pumps for 300 ms so the form is painted before the picker reads it.
            Ui.Pump(() => false, 300);
            using (var picker = new ColorPicker())
            {
                // OnMouseClick is protected, so it is invoked by reflection; the test expects the
                // point 90,90 to land on the coloured form.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 90, 90, 0) });
                Assert.Equal(DialogResult.OK, picker.DialogResult);
                // Colours are compared through ToArgb because Color equality also compares how a
                // colour was named.
                Assert.Equal(Color.FromArgb(12, 200, 34).ToArgb(), picker.Color.Value.ToArgb());
            }
            form.Close();
        }
    }
}
