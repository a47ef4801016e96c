// Toolbox FFmpeg batch tools (de-duplication, subtitles) driven through their own Start buttons on tiny clips.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.Parts.Tools.ToolboxParts;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Tests in the "ui" collection do not run in parallel with each other, and xUnit supplies the
    /// ServerFixture constructor argument from that collection.
    /// </summary>
    [Collection("ui")]
    public class DeDuplicationTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own temp folder,
        /// named with a GUID so that runs cannot collide.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "toolsB-" + Guid.NewGuid().ToString("N"));
        private readonly string input, output;

        public DeDuplicationTests(ServerFixture fixture)
        {
            // The clips are written to "in" and the tool writes to "out". Both folders sit under
            // dir so that Dispose can remove them together.
            input = Directory.CreateDirectory(Path.Combine(dir, "in")).FullName;
            output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        }

        /// <summary>
        /// This is a recursive delete, so the clips, the tool's results and the extracted frame all
        /// go with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Only standard output is returned. Standard error is redirected as well, so ffmpeg's
        /// messages do not reach the test console.
        /// </summary>
        private static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>A 3 s 160x120 clip with a tone, optionally silent in the middle.</summary>
        private string Clip(string name, string audio = "sine=frequency=440:duration=3")
        {
            string path = Path.Combine(input, name);
            // lavfi builds a 3 s, 160x120, 25 fps test pattern plus the given audio filter.
            // -shortest ends the file at the shorter of the two streams, and the streams are
            // encoded as H.264 and AAC.
            Run(Config.FFmpegPath, $"-v error -f lavfi -i testsrc=duration=3:size=160x120:rate=25 -f lavfi -i \"{audio}\" -shortest -c:v libx264 -c:a aac \"{path}\"");
            return path;
        }

        /// <summary>
        /// Only the first video stream is probed. nw=1:nk=1 prints bare values, one per line, so
        /// "stream=width,height" returns the width on one line and the height on the next.
        /// </summary>
        private static string Probe(string file, string entries) =>
            Run("ffprobe", $"-v error -select_streams v:0 -show_entries {entries} -of default=nw=1:nk=1 \"{file}\"").Trim();


        [Fact]
        public void DeepDeDuplication_TrimsAndBordersEachClip()
        {
            // Exactly one input clip is made, so the output folder should hold exactly one result.
            Clip("a.mp4");
            var tool = new Tool_DeepDeDuplication();
            using (var form = Ui.Host(tool))
            {
                Ui.Find<FolderSelect>(tool, "folderSelect_Input").SetPath(input);
                Ui.Find<FolderSelect>(tool, "folderSelect_Output").SetPath(output);
                Ui.Find<MaterialCheckbox>(tool, "cheBox").Checked = true;
                // With a 10-pixel border on every side, the 160x120 clip should come out as
                // 180x140, which is checked below.
                Ui.Find<MaterialTextBox2>(tool, "txtBoxWidth").Text = "10";
                Ui.Find<MaterialComboBox>(tool, "colorBox").Text = "red";
                Ui.Find<MaterialCheckbox>(tool, "chk_EnabledCut").Checked = true;
                // Cutting 0.5 s from the start and 1 s from the end of a 3 s clip leaves 1.5 s.
                // The duration check allows 1.3 to 1.7 s around that.
                Ui.Find<MaterialTextBox2>(tool, "txtBegin").Text = "0.5";
                Ui.Find<MaterialTextBox2>(tool, "txtEnd").Text = "1";
                Ui.Find<MaterialCheckbox>(tool, "chk_TiaoSe").Checked = true;

                // The second lambda is the condition that progressBar1 has reached 1, and 30000 is
                // passed with it. The returned messages must be empty for a clean run.
                var texts = Ui.Run(() => Ui.Find<MaterialButton>(tool, "btnStart").PerformClick(),
                    () => Ui.Find<MaterialProgressBar>(tool, "progressBar1").Value == 1, 30000);

                Assert.Empty(texts);
                // The output name only has to end in "a.mp4", and Single fails unless exactly one
                // such file exists.
                var result = Directory.GetFiles(output, "*a.mp4").Single();
                // Carriage returns are removed so that the expected "180\n140" matches on Windows
                // line endings too.
                Assert.Equal("180\n140", Probe(result, "stream=width,height").Replace("\r", ""));
                // The container duration is read from the format section, not the stream section.
                // It is parsed with the invariant culture so a decimal point always parses.
                double duration = double.Parse(Run("ffprobe", $"-v error -show_entries format=duration -of default=nw=1:nk=1 \"{result}\"").Trim(), CultureInfo.InvariantCulture);
                Assert.InRange(duration, 1.3, 1.7);
                // the border is red: top-left pixel of the first frame
                string png = Path.Combine(dir, "f.png");
                // Cropping the top-left 4x4 block and scaling it to 1x1 leaves one averaged pixel.
                // rgb24 raw output writes it as three bytes (R, G, B), despite the .png name.
                Run(Config.FFmpegPath, $"-v error -i \"{result}\" -frames:v 1 -vf crop=4:4:0:0,scale=1:1 -f rawvideo -pix_fmt rgb24 \"{png}\"");
                var rgb = File.ReadAllBytes(png);
                // A red border gives a high first byte and low second and third bytes. On failure,
                // the bytes are listed in the message.
                Assert.True(rgb[0] > 200 && rgb[1] < 60 && rgb[2] < 60, string.Join(",", rgb));
            }
        }

        /// <summary>
        /// The output check comes before the input check: with a missing output folder only the
        /// output message appears, and the no-mp4 message appears only once the output folder
        /// exists.
        /// </summary>
        [Fact]
        public void DeepDeDuplication_RefusesEmptyInputAndMissingOutput()
        {
            var tool = new Tool_DeepDeDuplication();
            using (var form = Ui.Host(tool))
            {
                Ui.Find<FolderSelect>(tool, "folderSelect_Input").SetPath(input);
                // "none" is never created, so the output path points at a folder that does not
                // exist.
                Ui.Find<FolderSelect>(tool, "folderSelect_Output").SetPath(Path.Combine(dir, "none"));
                var start = Ui.Find<MaterialButton>(tool, "btnStart");
                Assert.Equal(new[] { "请先选择“输出目录”" }, Ui.Run(() => start.PerformClick()));
                Ui.Find<FolderSelect>(tool, "folderSelect_Output").SetPath(output);
                // The input folder exists but holds no clips, because this test never calls Clip.
                Assert.Equal(new[] { "当前目录下没有mp4视频文件！" }, Ui.Run(() => start.PerformClick()));
            }
        }
    }
}
