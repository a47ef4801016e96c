// Video parts D: several clips joined into one MP4 (VideoSynthesis), green-screen composites (VideoGreenScreenSynthesis).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Framework;
using TikTokHelper.V2.Parts.Video;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class VideoSynthesisTests
    {
        /// <summary>
        /// Starts the process and returns its standard output, read to the end before WaitForExit.
        /// </summary>
        private static string Run(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>
        /// Creates a vD_ folder with an 8-hex-character suffix, under parent when one is given and
        /// under the temp folder otherwise.
        /// </summary>
        private static string Folder(string parent = null)
        {
            var dir = Path.Combine(parent ?? Path.GetTempPath(), "vD_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A clip of seconds, size and colour; with a tone when sound is set.</summary>
        private static string Clip(string dir, string name, double seconds, string size, string color, bool sound)
        {
            // The length is written with the invariant culture, so 1.5 never becomes 1,5. The sine
            // input is added only when sound is set, so silent clips have no audio stream at all.
            var file = Path.Combine(dir, name);
            var d = seconds.ToString(CultureInfo.InvariantCulture);
            Run("ffmpeg", $"-v error -y -f lavfi -i color={color}:size={size}:duration={d} " + (sound ? $"-f lavfi -i sine=frequency=440:duration={d} " : "") + $"-pix_fmt yuv420p \"{file}\"");
            return file;
        }

        /// <summary>
        /// ffprobe prints just the container duration in seconds, which is then parsed invariantly.
        /// </summary>
        private static double Duration(string file) =>
            double.Parse(Run("ffprobe", $"-v error -show_entries format=duration -of default=nw=1:nk=1 \"{file}\"").Trim(), CultureInfo.InvariantCulture);

        /// <summary>
        /// Looks up a non-public instance field on the runtime type and, when it is not there, on
        /// the direct base type only.
        /// </summary>
        private static T F<T>(object part, string name) => (T)(part.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) ?? part.GetType().BaseType.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(part);

        /// <summary>
        /// Invokes a non-public instance method by name. Anything the method throws arrives wrapped
        /// in a TargetInvocationException.
        /// </summary>
        private static void Call(object part, string name, params object[] args) =>
            part.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(part, args);

        [Fact]
        public void VideoSynthesis_JoinsHeadAndOneClipPerSceneWithMusicAndSpeechSubtitles()
        {
            // sceneA and sceneB are created inside root, which makes root their parent. inputs
            // holds the head clip and the music.
            string root = Folder(), sceneA = Folder(root), sceneB = Folder(root), inputs = Folder();
            Clip(sceneA, "a1.mp4", 1, "320x240", "red", true);
            Clip(sceneA, "a2.mp4", 2, "320x240", "red", true);
            // The scenes differ in size, and b1 has no audio track.
            Clip(sceneB, "b1.mp4", 1.5, "160x160", "blue", false);
            var head = Clip(inputs, "head.mp4", 1, "640x480", "white", true);
            var music = Path.Combine(inputs, "m.mp3");
            Run("ffmpeg", $"-v error -f lavfi -i sine=frequency=300:duration=2 \"{music}\"");
            // All three keys are set so that speech recognition is requested. The last part of the
            // test clears AliyunKeyId.
            Properties.Settings.Default.AliyunKeyId = Properties.Settings.Default.AliyunKeySecret = Properties.Settings.Default.AliyunAppKey = "key";
            var part = new VideoSynthesis();
            var form = Ui.Host(part);
            // the batch view hands its folders to this callback
            Call(part, "FolderSelectCallback", new List<string> { sceneA, sceneB });
            Assert.Equal(2, F<MaterialListView>(part, "folderGrid").Items.Count);
            F<MaterialTextBox2>(part, "txtFilmBegins").Text = head;
            F<MaterialTextBox2>(part, "txt_MusicFile").Text = music;
            F<V2.Parts.Tools.AliyunAudioToSrt>(part, "aliyunAudioToSrt1").AutoAddSrt = true;
            var chosen = Folder();
            F<MaterialTextBox2>(part, "txtOutPath").Text = chosen;
            // Output goes into a proj_ folder named with today's date under the chosen folder.
            // Exactly one .guid file there marks a finished join.
            var proj = Path.Combine(chosen, "proj_" + DateTime.Now.ToString("yyyyMMdd"));
            Ui.Run(() => F<MaterialButton>(part, "btnOutToFolder").PerformClick(),
                () => Directory.Exists(proj) && Directory.GetFiles(proj, "*.guid").Length == 1, 120000);
            var video = Directory.GetFiles(proj, "vm_*.mp4", SearchOption.AllDirectories).Single();
            Assert.InRange(Duration(video), 3.3, 3.8); // head 1 + a1 1 + b1 1.5
            // If a2 were taken instead of a1 the length would be 4.5 s, outside the range above,
            // so the first clip of each folder is used. The result must be 320x240 with audio even
            // though the head is 640x480 and b1 is 160x160 and silent.
            var streams = Run("ffprobe", $"-v error -show_entries stream=codec_type,width,height -of compact \"{video}\"");
            Assert.Contains("codec_type=video|width=320|height=240", streams);
            Assert.Contains("codec_type=audio", streams);
            // The recognised subtitles are written as a single s_*.srt file in proj/cache.
            Assert.Contains("-->", File.ReadAllText(Directory.GetFiles(Path.Combine(proj, "cache"), "s_*.srt").Single()));
            // the subtitles burnt into the final v_ video: same length, other picture
            var final = Directory.GetFiles(proj, "v_*.mp4").Single();
            // The .guid file takes the final v_ video's name.
            Assert.Equal(Path.GetFileNameWithoutExtension(final) + ".guid", Path.GetFileName(Directory.GetFiles(proj, "*.guid").Single()));
            Assert.InRange(Duration(final), 3.3, 3.8);
            // Each decoded frame at 0.5 s is reduced to an MD5. Different hashes show that the
            // subtitle burn changed the picture.
            Func<string, string> frame = v => Run("ffmpeg", $"-v error -ss 0.5 -i \"{v}\" -frames:v 1 -f md5 -");
            Assert.NotEqual(frame(video), frame(final));
            // preview: the same join into the cache, played in the preview window
            Ui.Run(() => F<MaterialButton>(part, "btnShowPriveWindow").PerformClick(), () => Application.OpenForms.OfType<FrmPreviewVideo>().Any(), 60000);
            // The preview window exposes its cached join as playUrl, and that file must have the
            // same length as the output.
            var preview = Application.OpenForms.OfType<FrmPreviewVideo>().Single();
            Assert.InRange(Duration(preview.playUrl), 3.3, 3.8);
            preview.Close();
            // the Misaka join is finished too before its preview opens
            new V2.V2Common.IniFileHelper("config.ini").IniWriteValue("Video", "Misaka", "1");
            // With Video/Misaka at 1, a CefBrowsers form must open. The flag is put back to 0 in
            // finally.
            try
            {
                Ui.Run(() => F<MaterialButton>(part, "btnShowPriveWindow").PerformClick(), () => Application.OpenForms.OfType<CefBrowsers>().Any(), 30000);
            }
            finally
            {
                new V2.V2Common.IniFileHelper("config.ini").IniWriteValue("Video", "Misaka", "0");
            }
            Application.OpenForms.OfType<CefBrowsers>().Single().Close();
            // subtitles off: no recognition is asked (it would be refused without keys), the joined clip is the result
            F<V2.Parts.Tools.AliyunAudioToSrt>(part, "aliyunAudioToSrt1").AutoAddSrt = false;
            // With recognition off, an empty key id does not matter. A second .guid file appears
            // while the srt count stays at one.
            Properties.Settings.Default.AliyunKeyId = "";
            Ui.Run(() => F<MaterialButton>(part, "btnOutToFolder").PerformClick(), () => Directory.GetFiles(proj, "*.guid").Length == 2, 120000);
            Assert.Equal(2, Directory.GetFiles(proj, "*.guid").Length);
            Assert.Single(Directory.GetFiles(Path.Combine(proj, "cache"), "s_*.srt"));
            // a new output folder empties the scene list: the next join takes only the scenes added after it (into their parent)
            var other = Folder();
            // Each tick finds a visible DialogForm and sets the private selectedPath of its owning
            // FolderBrowserDialog to other. It then closes the dialog with OK.
            var pick = new Timer { Interval = 50 };
            pick.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToList())
                {
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(F<object>(dialog, "owner"), other);
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            pick.Start();
            // PerformClick returns only after the modal dialog has closed, and the timer is
            // disposed after that.
            F<MaterialButton>(part, "btnSelectOutPath").PerformClick();
            pick.Dispose();
            // Both scenes are re-added, this time in the order B, A.
            Call(part, "FolderSelectCallback", new List<string> { sceneB, sceneA });
            // moving the second scene up joins it first
            F<MaterialListView>(part, "folderGrid").Items[1].Selected = true;
            // Item 1 is sceneA, so moving it up gives the order A, B. The guid record below must
            // show that order.
            F<MaterialButton>(part, "sceneUP").PerformClick();
            // The expected project folder sits under root, the scenes' parent, not under the
            // folder other picked in the dialog.
            var proj2 = Path.Combine(root, "proj_" + DateTime.Now.ToString("yyyyMMdd"));
            Ui.Run(() => F<MaterialButton>(part, "btnOutToFolder").PerformClick(), () => Directory.Exists(proj2) && Directory.GetFiles(proj2, "*.guid").Length == 1, 120000);
            // The .guid file is JSON whose guids array holds one entry per scene in join order,
            // with the folder name in ScenesName.
            var guids = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Directory.GetFiles(proj2, "*.guid").Single()))["guids"];
            Assert.Equal(new[] { Path.GetFileName(sceneA), Path.GetFileName(sceneB) }, guids.Select(g => (string)g["ScenesName"]));
            // Restores the key cleared earlier in this test.
            Properties.Settings.Default.AliyunKeyId = "key";
            form.Close();
        }

        [Fact]
        public void VideoSynthesis_RandomJoinPicksAnyClipOfEachFolderOnItsOwnAndStopRecordsNoResult()
        {
            string root = Folder(), sceneA = Folder(root), sceneB = Folder(root);
            foreach (var (scene, color) in new[] { (sceneA, "red"), (sceneB, "blue") })
            {
                // Two 8 s 1280x720 clips per scene give the join enough work for btnStop to arrive
                // while it is still running.
                Clip(scene, "1.mp4", 8, "1280x720", color, true);
                Clip(scene, "2.mp4", 8, "1280x720", color, true);
            }
            var part = new VideoSynthesis();
            var form = Ui.Host(part);
            Call(part, "FolderSelectCallback", new List<string> { sceneA, sceneB });
            F<MaterialRadioButton>(part, "rad_VideSortJoin").Checked = true;
            // GetVideoByScenesList is called 30 times with rad_VideSortJoin checked. The picks
            // must include a run with 1.mp4 first and a run where the two folders gave different
            // names, so one folder's choice is not tied to the other's.
            var picks = Enumerable.Range(0, 30).Select(_ => ((List<string>)part.GetType().GetMethod("GetVideoByScenesList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(part, null)).Select(Path.GetFileName).ToArray()).ToList();
            Assert.Contains(picks, p => p[0] == "1.mp4");
            Assert.Contains(picks, p => p[0] != p[1]);
            // stop while the clips are joined: the cut-off join is not recorded
            F<V2.Parts.Tools.AliyunAudioToSrt>(part, "aliyunAudioToSrt1").AutoAddSrt = false;
            var chosen = Folder();
            F<MaterialTextBox2>(part, "txtOutPath").Text = chosen;
            var cache = Path.Combine(chosen, "proj_" + DateTime.Now.ToString("yyyyMMdd"), "cache");
            // The join starts without waiting. btnStop is pressed as soon as any m_*.mp4 appears
            // in cache.
            F<MaterialButton>(part, "btnOutToFolder").PerformClick();
            Assert.True(Ui.Pump(() => Directory.Exists(cache) && Directory.GetFiles(cache, "m_*.mp4").Any(), 30000));
            F<MaterialButton>(part, "btnStop").PerformClick();
            // The worker must go idle within 30 s, and no .guid file may be left in the project
            // folder.
            Assert.True(Ui.Pump(() => !F<System.ComponentModel.BackgroundWorker>(part, "work_CompositeVideo").IsBusy, 30000));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(cache), "*.guid"));
            form.Close();
        }

        [Fact]
        public void VideoSynthesis_RefusesMissingSceneFolderAndEmptyPreview()
        {
            var part = new VideoSynthesis();
            var form = Ui.Host(part);
            // The vD_missing parent is never created by this test, and the scene path under it
            // must not be added to the grid.
            Call(part, "FolderSelectCallback", new List<string> { Path.Combine(Path.GetTempPath(), "vD_missing", "scene") });
            Assert.Empty(F<MaterialListView>(part, "folderGrid").Items);
            // With no scenes, the preview button shows exactly one message.
            var shown = Ui.Run(() => F<MaterialButton>(part, "btnShowPriveWindow").PerformClick());
            Assert.Equal(new[] { "请先添加场景目录" }, shown);
            form.Close();
        }
    
        /// <summary>Runs the action, answering the file or folder dialog it opens with path.</summary>
        internal static void Answer(string path, Action action)
        {
            // Each tick reaches the owning FileDialog of any DialogForm through the private owner
            // field, types path into fileNameComboBox and presses openSaveButton. The timer is
            // disposed in finally even if action throws.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                {
                    var file = (FileDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    F<ComboBox>(file, "fileNameComboBox").Text = path;
                    F<Button>(file, "openSaveButton").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>The colour (r, g, b) at x, y of the frame at 0.5 s.</summary>
        private static byte[] Pixel(string video, int x, int y)
        {
            // format=rgb24 followed by crop=1:1 keeps a single pixel, and its three raw bytes r, g
            // and b are read from stdout.
            var p = Process.Start(new ProcessStartInfo("ffmpeg", $"-v error -ss 0.5 -i \"{video}\" -frames:v 1 -vf format=rgb24,crop=1:1:{x}:{y} -f rawvideo -pix_fmt rgb24 -")
            { UseShellExecute = false, RedirectStandardOutput = true });
            var bytes = new byte[3];
            p.StandardOutput.BaseStream.Read(bytes, 0, 3);
            p.WaitForExit();
            return bytes;
        }

        /// <summary>
        /// Reads listBox_Log's inner logBox by reflection, takes the Text of each item in Items and
        /// joins them with newlines. The result is used both as a completion check and as an
        /// assertion message.
        /// </summary>
        private static string Log(Control part) => string.Join("\n", ((System.Collections.IEnumerable)F<object>(F<Control>(part, "listBox_Log"), "logBox").GetType().GetProperty("Items").GetValue(F<object>(F<Control>(part, "listBox_Log"), "logBox"))).Cast<object>().Select(i => i.GetType().GetProperty("Text").GetValue(i)));

        [Fact]
        public void GreenScreen_FrameCutTestComposeThenCompositesOverEveryBackground()
        {
            string work = Folder(), bgs = Folder(), input = Folder();
            var ini = new V2.V2Common.IniFileHelper("config.ini");
            // WorkPath and AiMaterial both point into the temporary work folder. The results are
            // read from ai/test1 further down.
            ini.IniWriteValue("GreenScreen", "WorkPath", Path.Combine(work, "work"));
            ini.IniWriteValue("GreenScreen", "AiMaterial", Path.Combine(work, "ai"));
            // a red box on a green screen, with a tone; two blue backgrounds, one silent
            var green = Path.Combine(input, "green.mp4");
            // The red 80x80 box at (120,80) spans x 120-200 and y 80-160, so it covers the centre
            // pixel (160,120) and leaves the corner (10,10) green.
            Run("ffmpeg", $"-v error -f lavfi -i color=0x00FF00:size=320x240:duration=2,drawbox=x=120:y=80:w=80:h=80:color=red:t=fill -f lavfi -i sine=frequency=500:duration=2 -pix_fmt yuv420p \"{green}\"");
            var bg1 = Clip(bgs, "bg1.mp4", 2, "320x240", "blue", true);
            Clip(bgs, "bg2.mp4", 1.5, "320x240", "blue", false);
            var part = new VideoGreenScreenSynthesis();
            var form = Ui.Host(part);
            // without the platform accounts authorised the tool stays locked
            Assert.False(F<MaterialCard>(part, "materialCard1").Enabled);
            // Picking the green clip must fill viewPicbox. If it does not, the failure message
            // carries the tool's log.
            Answer(green, () => Call(part, "btnSelectMediaFile_Click", null, EventArgs.Empty));
            Assert.True(Ui.Pump(() => F<PictureBox>(part, "viewPicbox").Image != null, 30000), Log(part));
            // btnGetCutPic_Click must put an image into the CutImageBox.
            Call(part, "btnGetCutPic_Click", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => F<MyForms.UC.CutImageBox>(part, "pictureBox1").Image != null, 30000));
            // The new slider value is applied by calling the mouse-up handler directly after
            // setting Value.
            F<MaterialSlider>(part, "metroTrackBar1").Value = 100;
            Call(part, "metroTrackBar1_MouseUp", null, null); // cut box 100x200
            Answer(bg1, () => Call(part, "btnSelectTemplate_Click", null, EventArgs.Empty));
            // test compose with both volumes at 0: the source keeps its picture and falls silent
            F<MaterialSlider>(part, "volVideo").Value = 0;
            F<MaterialSlider>(part, "volInsertMusicSource").Value = 0;
            var bar = F<MaterialProgressBar>(part, "metroProgressBar_All");
            // Progress reaching 2 of 2 is taken as the end of the test compose.
            Call(part, "btnTestCompose_Click", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => bar.Maximum == 2 && bar.Value == 2, 60000), "progress full");
            // volumedetect on souceMedia must report a max_volume of -91 dB, which ffmpeg prints
            // for silent audio. This shows the zero volumes were applied.
            var volume = Process.Start(new ProcessStartInfo("ffmpeg", $"-i \"{F<string>(part, "souceMedia")}\" -af volumedetect -f null -") { UseShellExecute = false, RedirectStandardError = true });
            Assert.Contains("max_volume: -91", volume.StandardError.ReadToEnd());
            // batch: the blocking preview is closed by hand, then every background gets its composite
            var shown = Ui.Run(() =>
            {
                // Every 300 ms this timer closes any VideoPreview form, so btnDoWork_Click can
                // continue. The batch is done when its completion line shows in the log, and
                // exactly one message must have been shown.
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) => Application.OpenForms.OfType<V2.Forms.Video.VideoPreview>().ToList().ForEach(p => p.Close());
                closer.Start();
                Call(part, "btnDoWork_Click", null, EventArgs.Empty);
                closer.Dispose();
            }, () => Log(part).Contains("所有任务完成"), 120000);
            Assert.Equal(new[] { "所有任务已经完成" }, shown);
            // The composites are numbered 1.mp4 and 2.mp4 in ai/test1, one per background, in
            // order.
            var done = Path.Combine(work, "ai", "test1");
            foreach (var (n, seconds, audio) in new[] { (1, 2.0, true), (2, 1.5, true) })
            {
                var video = Path.Combine(done, n + ".mp4");
                // Each output keeps its background's length, 2 s and 1.5 s. Both outputs carry an
                // audio stream, even though bg2 was made without one.
                Assert.InRange(Duration(video), seconds - 0.1, seconds + 0.1);
                var streams = Run("ffprobe", $"-v error -show_entries stream=codec_type -of compact \"{video}\"");
                Assert.Contains("codec_type=video", streams);
                Assert.Equal(audio, streams.Contains("codec_type=audio"));
                var centre = Pixel(video, 160, 120);
                var corner = Pixel(video, 10, 10);
                // The centre must be red (r > 180, g < 80) and the corner blue (b > 180, g < 80),
                // which shows the green was keyed out.
                Assert.True(centre[0] > 180 && centre[1] < 80, "the red box over the background");
                Assert.True(corner[2] > 180 && corner[1] < 80, "the green keyed out to the blue background");
            }
            form.Close();
        }

        [Fact]
        public void GreenScreen_RefusesBatchWithoutBackgroundFolder()
        {
            var part = new VideoGreenScreenSynthesis();
            // With no background folder chosen, btnDoWork_Click must show exactly one message.
            var form = Ui.Host(part);
            var shown = Ui.Run(() => Call(part, "btnDoWork_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "不存在" }, shown);
            form.Close();
        }
    }
}
