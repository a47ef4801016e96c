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
    [Collection("ui")]
    public class RecordTests
    {
        private static readonly string Ini = AppDomain.CurrentDomain.BaseDirectory + "config/config.ini";

        private static string Temp()
        {
            var dir = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            return output.Result;
        }

        /// <summary>A RecordList past its config.ini keys, with Volcengine keys and the normal voice.</summary>
        private static RecordList Open()
        {
            if (File.Exists(Ini)) File.Delete(Ini);
            // the program's own paths join to its folder without a separator; under the test host that folder has none
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "resource/voice");
            var ini = new IniFileHelper(Ini);
            ini.WriteString("Config", "filebin", "0");
            ini.WriteString("Config", "YinlvCode", "123456789");
            ini.WriteString("Config", "VoiceOutputType", "火山");
            Properties.Settings.Default.VolcEngineKeyId = "key";
            Properties.Settings.Default.VolcEngineKeySecret = "key";
            Properties.Settings.Default.VolcEngineAppid = "key";
            Properties.Settings.Default.VolcEngineTts = "normal";
            Properties.Settings.Default.VolcEngineVoiceType = "BV001_streaming";
            Properties.Settings.Default.VolcEngineVolume = "1";
            Properties.Settings.Default.VolcEngineSpeed = "1";
            Properties.Settings.Default.VolcEngineInglection = "1";
            return new RecordList();
        }

        private static Task Call(object target, string method, params object[] args) =>
            (Task)target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        [Fact]
        public void EachLineBecomesAVideoWithVoiceSubtitlesAndMusic()
        {
            var save = Temp();
            var footage = Temp();
            Directory.CreateDirectory(Path.Combine(save, "bkaudio"));
            Run("ffmpeg", $"-y -f lavfi -i testsrc=s=320x240:r=10 -t 10 \"{footage}/clip_10.mp4\"");
            Run("ffmpeg", $"-y -f lavfi -i sine=f=440 -t 20 \"{save}/bkaudio/music.mp3\"");
            var list = Open();
            using (var form = Ui.Host(list))
            {
                Assert.Equal("1", Ui.Find<MaterialTextBox2>(list, "txtVolume").Text);
                Ui.Find<MaterialTextBox2>(list, "txtSaveFolder").Text = save;
                Ui.Find<MaterialTextBox2>(list, "txtAudioMatchVideo").Text = "2";
                Ui.SetFolder(list, "folderSelectVideo", footage);
                Ui.Find<TextBox>(list, "textContent").Text = "the first line is spoken slowly for the video test\r\nthe second line is spoken slowly for the video test";
                var start = Ui.Find<MaterialButton>(list, "btnStartTask");
                Task run = null;
                Ui.Run(() => run = Call(list, "SynthesisAsync"), () => run.IsCompleted, 120000);
                Assert.True(run.IsCompleted, string.Join("\n", Directory.GetFiles(save, "*", SearchOption.AllDirectories)) + Ui.Find<TextBox>(list, "textBox1").Text);
                Assert.Null(run.Exception);
                Assert.Equal("", Ui.Find<TextBox>(list, "textBox1").Text);
                Assert.True(start.Enabled);
            }
            var videos = Directory.GetFiles(Path.Combine(save, "之"), "*.mp4");
            Assert.Equal(2, videos.Length);
            foreach (var video in videos)
            {
                var streams = Run("ffprobe", $"-v error -show_entries stream=codec_name,codec_type -of csv=p=0 \"{video}\"");
                Assert.Contains("h264,video", streams);
                Assert.Contains("aac,audio", streams);
            }
            // the line folders hold the spoken line and its subtitles
            Assert.True(File.Exists(Path.Combine(save, "第1个视频", "first-run.mp3")));
            Assert.Contains("the first line", File.ReadAllText(Path.Combine(save, "第1个视频", "第1个视频.srt")));
        }
    }
}
