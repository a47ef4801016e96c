// Batch text-to-video (RecordList) and the recording window (RecordItem).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.AutoRecord;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// The "ui" collection makes xUnit run these tests one after another, never in parallel with
    /// each other or with other classes in that collection.
    /// </summary>
    [Collection("ui")]
    public class RecordTests
    {
        /// <summary>
        /// The list's settings file. Open deletes it before each test, and the voice test writes
        /// one value into it before hosting.
        /// </summary>
        private static readonly string Ini = AppDomain.CurrentDomain.BaseDirectory + "config/config.ini";

        /// <summary>
        /// Makes a new empty folder under the system temp path. The GUID in "N" form (32 hex
        /// digits, no hyphens) keeps the folders of different tests and runs apart.
        /// </summary>
        private static string Temp()
        {
            var dir = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Starts a program without a shell and returns what it printed to standard output once it
        /// has exited. Standard output is read asynchronously while standard error is drained on
        /// this thread, so neither redirected pipe can fill and stall the child. The error text is
        /// discarded.
        /// </summary>
        private static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            return output.Result;
        }

        /// <summary>A RecordList as on a new install: no config/config.ini.</summary>
        private static RecordList Open()
        {
            // Removing the file before construction lets the list come up with its defaults, such
            // as the volume "1" checked by the first test.
            if (File.Exists(Ini)) File.Delete(Ini);
            // the program's own paths join to its folder without a separator; under the test host that folder has none
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "resource/voice");
            return new RecordList();
        }

        /// <summary>Hosts the list; the settings dialog it opens for the missing authorisation is closed unanswered.</summary>
        private static Form Host(RecordList list)
        {
            // The timer lives only while Ui.Host runs, so a SettingIni window that appears in that
            // time is closed but one opened later stays open. The authorisation test must count
            // that dialog, so it calls Ui.Host itself.
            using (Answer(f => f is SettingIni, f => f.Close())) return Ui.Host(list);
        }

        /// <summary>While the returned timer runs, every open window that matches is handed to act.</summary>
        private static Timer Answer(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread whenever messages are pumped, including
            // inside the message loop of a modal dialog the test is blocked on. Disposing the
            // returned timer stops it.
            var timer = new Timer { Interval = 50 };
            // The matches are copied with ToList before act runs, because act may close a form,
            // which removes it from Application.OpenForms while the collection is still being
            // enumerated.
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(match).ToList()) act(f); };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Depth-first search for a button whose text is exactly "OK". Each child is taken if it is
        /// such a button; otherwise its own children are searched. FirstOrDefault stops at the
        /// first hit, and null comes back when there is none.
        /// </summary>
        private static Button Ok(Control c) => c.Controls.Cast<Control>().Select(x => x is Button b && b.Text == "OK" ? b : Ok(x)).FirstOrDefault(b => b != null);

        /// <summary>
        /// Returns c when it is a TreeView, else the first TreeView found depth-first among its
        /// descendants, or null.
        /// </summary>
        private static TreeView Tree(Control c) => c as TreeView ?? c.Controls.Cast<Control>().Select(Tree).FirstOrDefault(t => t != null);

        private static string Footage()
        {
            var footage = Temp();
            // A 5-second, 320x240, 10 fps ffmpeg test pattern. It is the only file in the folder
            // the list takes its footage from.
            Run("ffmpeg", $"-y -f lavfi -i testsrc=s=320x240:r=10 -t 5 \"{footage}/clip_5.mp4\"");
            return footage;
        }

        /// <summary>
        /// csv=p=0 makes ffprobe print the bare value. Parsing with the invariant culture reads its
        /// "." decimal point whatever the current culture is.
        /// </summary>
        private static double Seconds(string args) => double.Parse(Run("ffprobe", "-v error " + args + " -of csv=p=0").Trim(), System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Invokes a private instance method by name and returns its Task, so a test can start the
        /// work without the button and still wait for it to end. An exception thrown before the
        /// method's first await arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static Task Call(object target, string method, params object[] args) =>
            (Task)target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        [Fact]
        public void EachLineBecomesAVideoAsLongAsItsVoiceWithSubtitlesAndMusic()
        {
            var save = Temp();
            var footage = Footage();
            Directory.CreateDirectory(Path.Combine(save, "bkaudio"));
            // Twenty seconds of a 440 Hz tone, placed in the save folder's bkaudio folder as the
            // background music.
            Run("ffmpeg", $"-y -f lavfi -i sine=f=440 -t 20 \"{save}/bkaudio/music.mp3\"");
            var list = Open();
            using (Host(list))
            {
                Assert.Equal("1", Ui.Find<MaterialTextBox2>(list, "txtVolume").Text);
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                // The value 2 matters for the second line: its voice is under 2 s, and the final
                // check requires the picture to still cover it.
                Ui.Find<MaterialTextBox2>(list, "txtAudioMatchVideo").Text = "2";
                Ui.SetFolder(list, "folderSelectVideo", footage);
                // the first line's voice (~11 s) is longer than the 5 s footage clip
                Ui.Find<TextBox>(list, "textContent").Text = "the first line is spoken slowly for the video test, and it goes on for a good while longer than the footage clip it is cut from, so every piece of the picture must come from inside that clip\r\na short line";
                // Taken now so the test can check afterwards that the finished batch leaves the
                // start button enabled.
                var start = Ui.Find<MaterialButton>(list, "btnStartTask");
                Task run = null;
                // SynthesisAsync is called directly through reflection, and the returned task is
                // the completion signal; up to 120000 ms (two minutes) are allowed.
                Ui.Run(() => run = Call(list, "SynthesisAsync"), () => run.IsCompleted, 120000);
                // If the task has not finished, the failure message lists every file written so
                // far plus the text of textBox1.
                Assert.True(run.IsCompleted, string.Join("\n", Directory.GetFiles(save, "*", SearchOption.AllDirectories)) + Ui.Find<TextBox>(list, "textBox1").Text);
                Assert.Null(run.Exception);
                // After a clean run, textBox1 holds no text and the start button is enabled again.
                Assert.Equal("", Ui.Find<TextBox>(list, "textBox1").Text);
                Assert.True(start.Enabled);
            }
            // The finished videos go into the save folder's 之 subfolder, one per input line, so
            // two lines give two files.
            var videos = Directory.GetFiles(Path.Combine(save, "之"), "*.mp4");
            Assert.Equal(2, videos.Length);
            foreach (var video in videos)
            {
                // Each video must carry both an H.264 picture stream and an AAC sound stream.
                var streams = Run("ffprobe", $"-v error -show_entries stream=codec_name,codec_type -of csv=p=0 \"{video}\"");
                Assert.Contains("h264,video", streams);
                Assert.Contains("aac,audio", streams);
            }
            // the picture covers the voice, also for the line spoken in under 2 s
            var voices = new[] { 1, 2 }.Select(n => Seconds($"-show_entries format=duration \"{save}/第{n}个视频/first-run.mp3\"")).OrderBy(d => d).ToArray();
            // Voice and picture durations are sorted separately and paired by rank, the shorter
            // voice with the shorter picture, so file name order does not matter.
            var pictures = videos.Select(v => Seconds($"-select_streams v -show_entries stream=duration \"{v}\"")).OrderBy(d => d).ToArray();
            // voices[0] < 2 shows the short line really is under the value 2 set above. For
            // example, voices of 1.6 and 11.2 s with pictures of 2.0 and 11.5 s pass, while a 1.5
            // s picture for the 1.6 s voice fails.
            Assert.True(voices[0] < 2 && pictures[0] >= voices[0] && pictures[1] >= voices[1], string.Join(" ", voices.Concat(pictures)));
            // the line folders hold the spoken line and its subtitles
            Assert.True(File.Exists(Path.Combine(save, "第1个视频", "first-run.mp3")));
            // The subtitle file is named after its line folder and must contain the line's text.
            Assert.Contains("the first line", File.ReadAllText(Path.Combine(save, "第1个视频", "第1个视频.srt")));
        }
    
        [Fact]
        public void StopEndsTheBatchAfterTheCurrentLine()
        {
            var save = Temp();
            var footage = Footage();
            Directory.CreateDirectory(Path.Combine(save, "bkaudio"));
            // Same 20-second tone as the first test, as background music for the batch.
            Run("ffmpeg", $"-y -f lavfi -i sine=f=440 -t 20 \"{save}/bkaudio/music.mp3\"");
            var list = Open();
            using (Host(list))
            {
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                Ui.Find<MaterialTextBox2>(list, "txtAudioMatchVideo").Text = "2";
                Ui.SetFolder(list, "folderSelectVideo", footage);
                Ui.Find<TextBox>(list, "textContent").Text = "the first line is spoken slowly for the video test\r\nthe second line is spoken slowly for the video test";
                Task run = null;
                // stop once the first line's video is out: the second line never starts
                Ui.Run(() => run = Call(list, "SynthesisAsync"), () => Directory.Exists(Path.Combine(save, "之")), 60000);
                // After the stop click, SynthesisAsync must end by itself within 60 s.
                Ui.Run(() => Ui.Find<MaterialButton>(list, "btnStopTask").PerformClick(), () => run.IsCompleted, 60000);
                Assert.True(run.IsCompleted);
                // After a stop, the start button shows its idle caption again.
                Assert.Equal("开始处理视频", Ui.Find<MaterialButton>(list, "btnStartTask").Text);
            }
            // Exactly one video and no folder for the second line show that the stop took effect
            // between lines.
            Assert.Single(Directory.GetFiles(Path.Combine(save, "之"), "*.mp4"));
            Assert.False(Directory.Exists(Path.Combine(save, "第2个视频")));
        }

        [Fact]
        public void VoiceTestAfterAnotherPagesSettingsSaveAndRestartWritesTestMp3AndGivesTheButtonBack()
        {
            var save = Temp();
            // 阿里云 keys saved, then the settings read again as on the next start: every value comes back
            var values = Properties.Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().ToDictionary(p => p.Name, p => Properties.Settings.Default[p.Name]);
            using (var aliyun = new V2.Parts.Tools.ConfigAliyun())
            {
                // Show raises the form's Load before btnOK is clicked, as when a user opens the
                // dialog.
                aliyun.Show();
                Ui.Find<Button>(aliyun, "btnOK").PerformClick();
            }
            // Reload drops the in-memory values and rereads the persisted ones, so the comparison
            // below checks what was actually saved.
            Properties.Settings.Default.Reload();
            Assert.Equal(values, Properties.Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().ToDictionary(p => p.Name, p => Properties.Settings.Default[p.Name]));
            var list = Open();
            // Written after Open deleted the file and before hosting, so this is the only value
            // present when the list is shown.
            new IniFileHelper(Ini).WriteString("Config", "VoiceOutputType", "火山");
            using (Host(list))
            {
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                Ui.Find<TextBox>(list, "textContent").Text = "a short voice test";
                var add = Ui.Find<MaterialButton>(list, "BtnAddRecord");
                // Waits up to 30 s for both conditions: test.mp3 in the save folder and
                // BtnAddRecord enabled again.
                Ui.Run(() => Ui.Find<MaterialButton>(list, "btnTest").PerformClick(), () => File.Exists(Path.Combine(save, "test.mp3")) && add.Enabled, 30000);
                Assert.Equal("开始合成", add.Text);
                Assert.True(add.Enabled);
            }
            // ffprobe must find an audio stream, showing test.mp3 is a readable audio file.
            Assert.Contains("audio", Run("ffprobe", $"-v error -show_entries stream=codec_type -of csv=p=0 \"{Path.Combine(save, "test.mp3")}\""));
        }

        [Fact]
        public void CounterCountsLettersWithoutSpacesAndPunctuationAndTruncatesAt10000()
        {
            var list = Open();
            using (Host(list))
            {
                var text = Ui.Find<TextBox>(list, "textContent");
                var counter = Ui.Find<MaterialLabel>(list, "materialLabel11");
                text.Text = "Hi, you\r\nok!";
                Assert.Equal("8/10000", counter.Text);
                // Setting 10005 characters, five over the limit, must show a message containing
                // 已超出 and cut the text back to exactly 10000 characters.
                var shown = Ui.Run(() => text.Text = new string('a', 10005));
                Assert.Contains("已超出", shown);
                Assert.Equal(10000, text.Text.Length);
            }
        }

        [Fact]
        public void SaveFolderPickerFillsTheSaveFolder()
        {
            var list = Open();
            using (Host(list))
            using (Answer(f => f.Visible && Ok(f) != null, f =>
            {
                // pick the first folder of the dialog's tree, then OK
                var tree = Tree(f);
                tree.SelectedNode = tree.Nodes[0];
                Ok(f).PerformClick();
            }))
            {
                // PerformClick returns only after the picker closes. That happens once the Answer
                // timer has selected the first node and pressed OK, so the text box is read
                // afterwards.
                Ui.Find<MaterialButton>(list, "btnSelectFolder").PerformClick();
                // the dialog's first folder is the desktop
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text);
            }
        }

        [Fact]
        public void WithoutAuthorisationTheSettingsOpenAndTheStartWritesNothing()
        {
            var save = Temp();
            var list = Open();
            // Counts SettingIni windows. The timer starts before Ui.Host, so it is already ticking
            // when the dialog opens.
            var settings = 0;
            using (Answer(f => f is SettingIni, f => { settings++; f.Close(); }))
            using (Ui.Host(list))
            {
                Ui.Pump(() => settings > 0, 5000);
                // Exactly one settings dialog may have opened within the 5 s wait.
                Assert.Equal(1, settings);
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                Ui.Find<TextBox>(list, "textContent").Text = "a short line";
                var shown = Ui.Run(() => Ui.Find<MaterialButton>(list, "btnStartTask").PerformClick());
                // The refused start shows exactly this one message and leaves the start button's
                // idle caption in place.
                Assert.Equal(new[] { "请输入允许使用人数\r\n" }, shown);
                Assert.Equal("开始处理视频", Ui.Find<MaterialButton>(list, "btnStartTask").Text);
            }
            // The save folder stays empty: the refused start created no files or folders.
            Assert.Empty(Directory.GetFileSystemEntries(save));
        }

        [Fact]
        public void RecordingWindowOpensFromTheListAndRecordsIntoTheSaveFolder()
        {
            var save = Temp();
            // the program the window launches, which the user has already quit when the window is closed
            File.WriteAllText(Path.Combine(save, "抖音热点视频3.0.exe"), "#!/bin/sh\n");
            Run("chmod", "+x \"" + Path.Combine(save, "抖音热点视频3.0.exe") + "\"");
            var list = Open();
            using (Host(list))
            using (Answer(f => f.GetType().Name == "MessageBoxForm" && f.Text == "波波短视频助手", f => Ok(f).PerformClick()))
            {
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                Ui.Find<MaterialButton>(list, "BtnAddRecord").PerformClick();
                // BtnAddRecord must open exactly one RecordItem; Single throws if there are none
                // or several.
                var item = Application.OpenForms.OfType<RecordItem>().Single();
                Ui.Pump(() => false, 300);
                using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                    Assert.Contains("<video", web.DownloadString("http://localhost:11011/index"));
                var record = Ui.Find<MaterialButton>(item, "btnStartRecord");
                // record, pause (the recording ends), resume, and close (it ends again)
                record.PerformClick();
                Ui.Pump(() => false, 1500);
                record.PerformClick();
                // The counter reads 2 after the first recording ends and 3 after the second, one
                // more than the recordings finished each time. While paused, no ffmpeg process is
                // current.
                Assert.Equal(2, item.RecordVideo);
                Assert.Null(TikTokHelper.FFmpeg.FFmpegUtils.Current);
                Ui.Pump(() => false, 1100);
                record.PerformClick();
                // The resumed recording's process is kept so the test can check, after closing,
                // that closing ended it.
                var resumed = TikTokHelper.FFmpeg.FFmpegUtils.Current;
                Ui.Pump(() => false, 1500);
                item.Close();
                // Waits up to 10 s for the window to be disposed before checking the recording
                // process, the counter and the launched program.
                Ui.Pump(() => item.IsDisposed, 10000);
                Assert.True(resumed.HasExited);
                Assert.Equal(3, item.RecordVideo);
                // gameplay is the process the window launched, the stub above, which has exited by
                // now.
                Assert.True(item.gameplay.HasExited);
            }
            // Two recordings give two files, each with a video stream of positive duration.
            var videos = Directory.GetFiles(save, "*.mp4");
            Assert.Equal(2, videos.Length);
            foreach (var video in videos)
                Assert.True(Seconds($"-select_streams v -show_entries stream=duration \"{video}\"") > 0, video);
        }

        [Fact]
        public void RecordingWindowReportsAMissingPlayerAndStillShowsItsPanel()
        {
            var list = Open();
            var shown = 0;
            using (Host(list))
            using (Answer(f => f.GetType().Name == "MessageBoxForm", f => { if (f.Text != "波波短视频助手") shown++; Ok(f).PerformClick(); }))
            {
                // A fresh, empty temp folder holds no program for the window to launch.
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = Temp();
                Ui.Find<MaterialButton>(list, "BtnAddRecord").PerformClick();
                var item = Application.OpenForms.OfType<RecordItem>().Single();
                // Boxes titled with the app's name are confirmed without being counted. Exactly
                // one other message must appear, and panel1 must become visible within 5 s.
                Assert.True(Ui.Pump(() => shown == 1 && Ui.Find<Panel>(item, "panel1").Visible, 5000));
                item.Close();
                Assert.True(Ui.Pump(() => item.IsDisposed, 5000));
            }
        }
    }
}
