// Video parts C: the browser window, images → slideshow videos with music.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp.WinForms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.Parts.Video;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// The "ui" collection runs these tests one after another with the other UI tests.
    /// </summary>
    [Collection("ui")]
    public class ImageToVideoTests
    {
        /// <summary>
        /// Only standard output is redirected here, and it is read to the end before the wait.
        /// </summary>
        private static string Run(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>
        /// Each call makes a new temp folder named with the first 8 hex characters of a GUID.
        /// </summary>
        private static string Folder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "vC_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void CefWindow_OpensPage_WithDownloadAndPopupHandlers()
        {
            var form = new CefWindow { webUrl = "http://127.0.0.1/page" };
            form.Show();
            var browser = form.Controls.OfType<ChromiumWebBrowser>().Single();
            Assert.Equal("http://127.0.0.1/page", browser.Address);
            Assert.IsType<TikTokHelper.CEF.DownloadHandler>(browser.DownloadHandler);
            Assert.IsType<TikTokHelper.CEF.CefLifeSpanHandler>(browser.LifeSpanHandler);
            form.Close();
        }

        /// <summary>
        /// The three folder pickers get their paths through Folder, so no dialog is opened.
        /// </summary>
        private static ImageToVideo Part(string source, string music, string output)
        {
            var part = new ImageToVideo();
            Ui.Find<FolderSelect>(part, "folderSelect_Source").Folder = source;
            Ui.Find<FolderSelect>(part, "folderSelect_Musics").Folder = music;
            Ui.Find<FolderSelect>(part, "folderSelect_Output").Folder = output;
            return part;
        }

        [Fact]
        public void ImageToVideo_SlicesTallImages_MakesSizedVideosWithMusic()
        {
            // The vertical size is set to 90*160 in config.ini, and the slice size and video size
            // asserted below follow from it.
            new IniFileHelper("config.ini").IniWriteValue("Video", "VideoChangeScaleVertical", "90*160");
            string src = Folder(), music = Folder(), output = Folder();
            // Three images are made. a.png is a 64x64 square. b.jpg is 90x330, red on top of blue,
            // from two 90x165 blocks stacked. c.bmp is a small 50x30 image.
            Run("ffmpeg", $"-v error -f lavfi -i color=red:size=64x64 -frames:v 1 \"{src}/a.png\"");
            Run("ffmpeg", $"-v error -f lavfi -i color=red:size=90x165 -f lavfi -i color=blue:size=90x165 -filter_complex vstack -frames:v 1 \"{src}/b.jpg\"");
            Run("ffmpeg", $"-v error -f lavfi -i color=green:size=50x30 -frames:v 1 \"{src}/c.bmp\"");
            Run("ffmpeg", $"-v error -f lavfi -i sine=duration=1 \"{music}/m.mp3\"");
            var form = new Form { Size = new System.Drawing.Size(1100, 700) };
            var part = Part(src, music, output);
            form.Controls.Add(part);
            form.Show();
            Ui.Find<MaterialRadioButton>(part, "radVideo").Checked = true;
            Ui.Find<MaterialRadioButton>(part, "radio1080x1920").Checked = true;
            Ui.Find<MaterialTextBox2>(part, "txtImagePlaySecond").Text = "1";
            // txtCountNumber is set to 2, so two videos are expected in the output folder.
            Ui.Find<TextBox>(part, "txtCountNumber").Text = "2";
            Ui.Find<MaterialButton>(part, "btnStart").PerformClick();
            // b.jpg, 330 tall, is cut into 90x160 slices. Pixel y=80 in the first slice is at
            // y=80, which is red. In the second slice it is at y=240, past the red block's 165, so
            // it is blue.
            using (System.Drawing.Bitmap top = new System.Drawing.Bitmap(Path.Combine(src, "b_0.png")), bottom = new System.Drawing.Bitmap(Path.Combine(src, "b_1.png")))
                Assert.True(top.GetPixel(45, 80).R > 200 && bottom.GetPixel(45, 80).B > 200, "tall image cut into two 90x160 slices, one below the other");
            // Both videos are written under the same output folder, which is polled for up to 60
            // s.
            Assert.True(Ui.Pump(() => Directory.GetFiles(output, "*.mp4").Length == 2, 60000));
            Func<string[]> merged = () => Ui.Find<MaterialListBox>(part, "logBox").Items.Cast<MaterialSkin.MaterialListBoxItem>().Select(i => i.Text).Where(m => m.StartsWith("视频批量创建结束")).ToArray();
            Assert.True(Ui.Pump(() => merged().Length == 2, 60000));
            Assert.Contains(merged(), m => m.Contains("ImageToVideo_0_")); // each of the two jobs merges under its own index
            Assert.Contains(merged(), m => m.Contains("ImageToVideo_1_"));
            Ui.Pump(() => false, 1000);
            var video = Directory.GetFiles(output, "*.mp4").First();
            var info = Run("ffprobe", $"-v error -show_entries stream=codec_type,width,height:format=duration -of compact \"{video}\"");
            Assert.Contains("codec_type=video|width=90|height=160", info);
            Assert.Contains("codec_type=audio", info);
            // Compact output puts "duration=" last, so the text after it parses as the container
            // length in seconds.
            var seconds = double.Parse(info.Split(new[] { "duration=" }, StringSplitOptions.None)[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
            Assert.InRange(seconds, 2.5, 3.6); // 3 images (square + 2 slices; the small one dropped) × 1 s
            form.Close();
        }

        [Fact]
        public void ImageToVideo_MissingSourceFolder_IsRefusedWithItsMessage()
        {
            // The source path uses a new GUID, so the folder cannot exist.
            var part = Part(Path.Combine(Path.GetTempPath(), "no_such_" + Guid.NewGuid().ToString("N")), Folder(), Folder());
            var click = typeof(ImageToVideo).GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // btnStart_Click is private and is called through reflection, which wraps whatever it
            // throws in a TargetInvocationException. The checks look at the inner exception.
            var e = Assert.Throws<TargetInvocationException>(() => click.Invoke(part, new object[] { null, EventArgs.Empty }));
            Assert.IsType<DirectoryNotFoundException>(e.InnerException);
            Assert.Equal("文件夹不存在", e.InnerException.Message);
        }
    }
}
