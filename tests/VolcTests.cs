// Volcengine panels: the chosen voice speaks text into an audio file through BytedanceV2, the subtitle style string,
// and the refusal when keys are missing.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// Drives the Volcengine panels inside a shown host form, setting the shared application
    /// settings before each panel is built so the panel reads them when hosted. One test checks the
    /// saved voice, submits text through BytedanceV2, polls the task once, decodes the returned
    /// base64 audio into a temporary mp3 and has ffprobe confirm an audio stream with a positive
    /// duration. Another expects hosting the panel with empty keys to throw the panel's message.
    /// The third checks the subtitle style string and the settings written back by the controls.
    /// </summary>
    [Collection("ui")]
    public class VolcTests
    {
        /// <summary>
        /// Writes the same value to the key id, secret and app id, so one call makes all three
        /// either filled or empty.
        /// </summary>
        private static void Keys(string key)
        {
            Properties.Settings.Default.VolcEngineKeyId = key;
            Properties.Settings.Default.VolcEngineKeySecret = key;
            Properties.Settings.Default.VolcEngineAppid = key;
        }

        /// <summary>
        /// Shows the form so the panel's load handling runs; the caller disposes the returned form,
        /// which also disposes the hosted panel.
        /// </summary>
        private static Form Host(Control part)
        {
            var form = new Form { Size = new Size(600, 400) };
            form.Controls.Add(part);
            form.Show();
            return form;
        }

        [Fact]
        public void SavedVoiceSpeaksTheTextIntoAnAudioFile()
        {
            Keys("key");
            Properties.Settings.Default.VolcEngineTts = "emotion";
            Properties.Settings.Default.VolcEngineVoiceType = "BV405_streaming";
            var part = new VolcEngineAudio();
            using (Host(part))
            {
                Assert.True(part.Emotion);
                Assert.Equal("BV405_streaming", part.VoliceType);
                var submit = JObject.Parse(BytedanceV2.VolcSubmitTaskAsync("你好，欢迎使用语音合成", "mp3", part.VoliceType).Result);
                Assert.Equal("3000", submit["code"].ToString());
                // The task id from the submit reply is read as a long and queried a single time,
                // with no retry loop, so status 2 must already be in that one reply.
                var query = JObject.Parse(BytedanceV2.VolcQueryAsync((long)submit["data"]["task_id"]).Result);
                Assert.Equal("2", query["data"]["task_status"].ToString());
                var mp3 = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mp3");
                File.WriteAllBytes(mp3, Convert.FromBase64String((string)query["data"]["audio"]));
                // With csv=p=0 ffprobe prints the stream's codec_type on the first line and the
                // format duration on the second, which is why index 1 is parsed below with the
                // invariant culture.
                var p = Process.Start(new ProcessStartInfo("ffprobe", $"-v error -select_streams a -show_entries stream=codec_type:format=duration -of csv=p=0 \"{mp3}\"") { UseShellExecute = false, RedirectStandardOutput = true });
                var probe = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Contains("audio", probe);
                Assert.True(double.Parse(probe.Trim().Split('\n')[1], CultureInfo.InvariantCulture) > 0, probe);
            }
        }

        [Fact]
        public void MissingKeysAreRefusedWithThePanelsMessage()
        {
            Keys("");
            try
            {
                var part = new VolcEngineAudio();
                var form = new Form();
                // The exception must come from adding or showing the panel, not from its
                // constructor, so the key check runs once the panel is hosted.
                var e = Assert.Throws<Exception>(() => { form.Controls.Add(part); form.Show(); });
                Assert.Equal("火山引擎配置不正确，请重新检查，如果还有问题请联系客服~", e.Message);
                form.Dispose();
            }
            finally
            {
                // a later settings save would keep the empty keys for the other tests
                Keys("key");
            }
        }

        [Fact]
        public void StyleStringCarriesColoursBorderAndPosition()
        {
            Properties.Settings.Default.VolcEngineDisplayBorder = false;
            Properties.Settings.Default.VolcEngineFontSize = "20";
            var part = new VolcEngineAudioToSrt();
            using (Host(part))
            {
                // Before any change the position reads back 3, the value the panel starts with
                // here.
                Assert.Equal("3", part.SrtPos);
                part.SrtColor = "#FF8000";
                part.SrtPos = "5";
                Ui.Find<MaterialCheckbox>(part, "chkDisplayBorder").Checked = true;
                Ui.Find<MaterialComboBox>(part, "cbbFonts").Text = "Arial";
                Ui.Find<MaterialComboBox>(part, "cbbFontSize").Text = "24";
                // Colours go in as #RRGGBB and come out with the bytes reversed: #FF8000 (R FF, G
                // 80, B 00) becomes &H0080FF.
                Assert.Equal("FontName=Arial,Fontsize=24,PrimaryColour=&H0080FF,Outline=1,BorderStyle=3,Alignment=5,Outlinecolour=&H000000,MarginV=20,MarginL=20,MarginR=20", part.ForceStyle);
                Assert.True(Properties.Settings.Default.VolcEngineDisplayBorder);
                Ui.Find<MaterialComboBox>(part, "cbbFontSize").SelectedItem = "28";
                Assert.Equal("28", Properties.Settings.Default.VolcEngineFontSize);
                part.SrtColor = "Red"; // a named colour
                // A named colour goes through the same reversal: red, FF0000, gives &H0000FF.
                Assert.Contains("PrimaryColour=&H0000FF,", part.ForceStyle);
            }
        }
    }
}
