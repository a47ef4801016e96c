// FFmpeg runner and muxer against the real ffmpeg, and OSS upload against the Aliyun OSS stand-in and the STS stand-in server.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Aliyun.OSS;
using TikTokHelper.AliOSS;
using TikTokHelper.FFmpeg;
using Xunit;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// The "ui" collection keeps these tests serial with the other UI tests and gives them the
    /// shared ServerFixture.
    /// </summary>
    [Collection("ui")]
    public class FFmpegOssTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own GUID-named temp folder for the clips and files it
        /// uploads.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ffoss-" + Guid.NewGuid().ToString("N"));

        public FFmpegOssTests(ServerFixture fixture) => Directory.CreateDirectory(dir);

        /// <summary>
        /// A GUID in the endpoint host gives each test its own bucket storage, and Dispose removes
        /// that storage by the same name.
        /// </summary>
        private readonly string endpoint = "oss-" + Guid.NewGuid().ToString("N") + ".local";

        public void Dispose()
        {
            Directory.Delete(dir, true);
            var stored = Path.Combine(Path.GetTempPath(), "oss", endpoint); // where the OSS stand-in keeps this test's buckets
            if (Directory.Exists(stored)) Directory.Delete(stored, true);
        }

        /// <summary>
        /// Standard output is returned, while standard error is redirected and left unread here.
        /// </summary>
        private static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>Makes a 1 s video-only and a 1 s audio-only clip.</summary>
        private (string video, string audio) Clips()
        {
            // The video file holds only a 64x64 mpeg4 stream and the audio file holds only an AAC
            // stream, so the muxer tests can tell which input each stream came from.
            string video = Path.Combine(dir, "v.mp4"), audio = Path.Combine(dir, "a.m4a");
            Run(Config.FFmpegPath, $"-v error -f lavfi -i testsrc=duration=1:size=64x64 -c:v mpeg4 \"{video}\"");
            Run(Config.FFmpegPath, $"-v error -f lavfi -i sine=duration=1 -c:a aac \"{audio}\"");
            return (video, audio);
        }

        /// <summary>
        /// csv=p=0 prints one codec_type per line. Splitting on both '\n' and '\r' with
        /// RemoveEmptyEntries handles CRLF output, so a two-stream file yields "video,audio".
        /// </summary>
        private static string StreamTypes(string file) =>
            string.Join(",", Run("ffprobe", $"-v error -show_entries stream=codec_type -of csv=p=0 \"{file}\"").Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));

        [Fact]
        public void ProcessManager_RunsFFmpeg_CapturesOutput_RaisesEvents()
        {
            var manager = new ProcessManager();
            ProcessEventArgs started = null;
            CompletionEventArgs completed = null;
            // The handlers keep the last event arguments so the assertions can compare them with
            // the returned status.
            manager.ProcessStarted += (s, e) => started = e;
            manager.ProcessCompleted += (s, e) => completed = e;

            // Only the arguments are passed; the StartsWith check below shows the manager prefixes
            // them with Config.FFmpegPath. "-f null -" decodes and throws the frames away.
            var status = manager.RunAsCommand("-f lavfi -i testsrc=duration=1:size=64x64 -f null -");

            Assert.True(status.Success);
            Assert.False(status.TimedOut);
            // ffmpeg prints the input description and "frame=" progress on standard error, so
            // these checks show the captured Output includes that stream.
            Assert.Contains("testsrc", status.Output);
            Assert.Contains("frame=", status.Output);
            Assert.Equal(status.ProcessId, started.ProcessId);
            Assert.Same(status, completed.Status);
            Assert.StartsWith(Config.FFmpegPath, started.CommandWithArgs);
        }

        [Fact]
        public void ProcessManager_Timeout_KillsTheProcess()
        {
            // The manager gets a 500 ms timeout through its Options.
            var manager = new ProcessManagerAvs { Options = new ProcessOptions { Timeout = TimeSpan.FromMilliseconds(500) } };
            var watch = Stopwatch.StartNew();

            // -re reads the input at its native rate, so a 60 s source would run about 60 s.
            // Finishing well under 20 s shows the timeout ended the process.
            var status = manager.RunAsCommand("-re -f lavfi -i testsrc=duration=60:size=64x64 -f null -");

            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20));
            Assert.True(status.TimedOut);
            Assert.False(status.Success);
        }

        [Fact]
        public void Muxe_PutsVideoOfOneFileAndAudioOfAnotherIntoOne()
        {
            var (video, audio) = Clips();
            // The "out" subfolder does not exist yet, so a passing test shows that Muxe creates
            // the destination folder.
            var dest = Path.Combine(dir, "out", "two.mkv");

            new MediaMuxer().Muxe(video, audio, dest);

            Assert.Equal("video,audio", StreamTypes(dest));
        }

        [Fact]
        public void Muxe_ManyStreams_MapsEachFromItsOwnInput()
        {
            var (video, audio) = Clips();
            var dest = Path.Combine(dir, "many.mkv");
            // Each FFmpegStream pairs a file with the stream type to take from it: video from the
            // video-only file and audio from the audio-only file.
            var streams = new[]
            {
                new FFmpegStream(video, new FFmpegStreamInfo { StreamType = FFmpegStreamType.Video }),
                new FFmpegStream(audio, new FFmpegStreamInfo { StreamType = FFmpegStreamType.Audio }),
            };

            new MediaMuxer().Muxe(streams, dest);

            Assert.Equal("video,audio", StreamTypes(dest));
        }

        [Fact]
        public void Muxe_RejectsMissingFileAndFileWithoutTheStreamType()
        {
            var (video, audio) = Clips();
            var dest = Path.Combine(dir, "bad.mkv");

            // A missing input fails with a message containing "does not exist".
            Assert.Contains("does not exist", Assert.ThrowsAny<Exception>(() => new MediaMuxer().Muxe(Path.Combine(dir, "none.mp4"), audio, dest)).Message);
            // The audio-only file given as the video source fails with "0 Video streams", and the
            // last assertion checks that no output file was left behind.
            Assert.Contains("0 Video streams", Assert.ThrowsAny<Exception>(() => new MediaMuxer().Muxe(audio, audio, dest)).Message);
            Assert.False(File.Exists(dest));
        }

        [Fact]
        public void Oss_CreateUploadWithProgressExistsListDelete()
        {
            var oss = new AliyunOss(endpoint, "key", "secret", "token");
            var local = Path.Combine(dir, "clip.bin");
            // 300 KiB of zeros is large enough for the progress callback to fire more than once.
            File.WriteAllBytes(local, new byte[300 * 1024]);
            var reports = 0;
            oss.GetUploadProgress = () => reports++;

            // .Result blocks on the returned task, so the bucket exists before the upload starts.
            Assert.True(oss.CreateBucket("bucket").Result);
            Assert.True(oss.DoesBucketExist("bucket").Result);
            Assert.True(oss.UploadFileToOss(local, "bucket", "app/clip.bin", out var err));
            Assert.True(reports > 1);
            Assert.Equal(100, oss.Progress);
            Assert.True(oss.DoesObjectFileExist("bucket", "app/clip.bin", out err));
            Assert.Equal(new[] { "app/clip.bin" }, oss.ListObject("bucket"));
            Assert.True(oss.DeleteFile("bucket", "app/clip.bin"));
            Assert.False(oss.DoesObjectFileExist("bucket", "app/clip.bin", out err));
        }

        [Fact]
        public void Oss_StsToken_UploadFile_MultiUploadFile()
        {
            // This constructor takes a key id, a role ARN, the endpoint, the bucket and a secret,
            // an argument order different from the four-argument constructor above.
            var oss = new AliyunOss("LTAIkey", "acs:ram::123456:role/oss-upload", endpoint, "bucket", "secret");
            var small = Path.Combine(dir, "test.txt");
            var big = Path.Combine(dir, "big.mp4");
            File.WriteAllText(small, "OSS 秘钥测试");
            // 2600 KiB filled with a repeating 0..255 byte pattern serves as the multipart upload
            // file.
            File.WriteAllBytes(big, Enumerable.Range(0, 2600 * 1024).Select(i => (byte)i).ToArray());

            var sts = oss.GetStsToken();
            Assert.Equal(200, sts.code);
            Assert.True(oss.CreateBucket("bucket").Result);
            Assert.True(oss.UploadFile("appTest/test.txt", small, oss.cts));
            var uploadId = "";
            // uploadId starts empty and is passed by ref, and the NotEmpty check shows the call
            // fills it in.
            oss.MultiUploadFile("app/bucket/big.mp4", big, new PartETag[0], ref uploadId, 0);

            Assert.NotEmpty(uploadId);
            Assert.Equal(100, oss.Progress);
            // The keys are sorted because the listing order is not asserted, only which keys are
            // present.
            Assert.Equal(new[] { "app/bucket/big.mp4", "appTest/test.txt" }, oss.ListObject("bucket").OrderBy(k => k));
        }

        [Fact]
        public void Oss_Refusals_BadRoleArn_Cancelled_NoKey()
        {
            var local = Path.Combine(dir, "test.txt");
            File.WriteAllText(local, "x");

            // An ARN that does not have the "acs:ram::…:role/…" form gets a non-200 code, and the
            // reply data names RoleArn.
            var sts = new AliyunOss("LTAIkey", "not-an-arn", endpoint, "bucket", "secret").GetStsToken();
            Assert.NotEqual(200, sts.code);
            Assert.Contains("RoleArn", sts.data.ToString());

            var oss = new AliyunOss("LTAIkey", "acs:ram::1:role/r", endpoint, "bucket", "secret");
            Assert.False(oss.UploadFile("a.txt", local, oss.cts)); // no bucket yet
            Assert.True(oss.CreateBucket("bucket").Result);
            // Once the token source is cancelled, the upload returns false and nothing is stored,
            // which the empty listing confirms.
            oss.cts.Cancel();
            Assert.False(oss.UploadFile("a.txt", local, oss.cts));
            Assert.Empty(oss.ListObject("bucket"));

            // An empty key id makes the existence check fail, and the out error is set to
            // "invalidKeyId".
            Assert.False(new AliyunOss(endpoint, "", "", "").DoesObjectFileExist("bucket", "a.txt", out var err));
            Assert.Equal("invalidKeyId", err);
        }
    }
}
