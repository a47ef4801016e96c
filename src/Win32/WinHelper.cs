/*
 * 绿幕合成的处理：取视频首帧图片、裁剪缩放图片、统一素材编码、调整声音、把绿幕视频抠像后叠加到背景视频上。
 * 每步运行一条 ffmpeg 命令（Config.FFmpegPath）。
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using TikTokHelper.FFmpeg;
using static TikTokHelper.FFmpeg.VideoConversion;

namespace TikTokHelper.Win32
{
    public class WinHelper
    {
        /// <summary>
        /// 取视频第一帧保存为 outDir 下的 png（文件名同视频），CommandOutput 为图片路径
        /// </summary>
        public static Task<ConversionResult> ChmodGreenCutPngGetInfo(string video, string outDir)
        {
            return Task.Run(() =>
            {
                // The PNG takes the video's file name: clip.mp4 gives clip.png in outDir. -y
                // overwrites an existing file, and -frames:v 1 keeps only the first frame.
                var png = Path.Combine(outDir, Path.GetFileNameWithoutExtension(video) + ".png");
                return Run($"-y -i {Quote(video)} -frames:v 1 {Quote(png)}", png);
            });
        }

        /// <summary>
        /// 把图片按矩形裁剪（超出图片的部分去掉），再等比缩放到 newHeight 高，保存到 newPic
        /// </summary>
        public static void ChmodPictureInfo(string pic, string newPic, int newHeight, int trimLeft, int trimTop, int trimWidth, int trimHeight)
        {
            using (var source = new Bitmap(Unix(pic)))
            {
                // Clips the crop box to the picture: on a 100x80 image, box (80,60,50,50) becomes
                // (80,60,20,20).
                var rect = Rectangle.Intersect(new Rectangle(trimLeft, trimTop, trimWidth, trimHeight), new Rectangle(Point.Empty, source.Size));
                // A box entirely outside the picture, or of zero size, falls back to the whole
                // picture.
                if (rect.Width <= 0 || rect.Height <= 0) rect = new Rectangle(Point.Empty, source.Size);
                int height = newHeight > 0 ? newHeight : rect.Height;
                // Width keeps the crop's aspect ratio using integer math, truncating, with a
                // minimum of 1: a 300x200 crop at newHeight 100 gives 150; newHeight ≤ 0 keeps the
                // crop's own height.
                int width = Math.Max(1, rect.Width * height / rect.Height);
                using (var result = new Bitmap(width, height))
                {
                    using (var g = Graphics.FromImage(result))
                    {
                        // Draws only the crop rectangle of the source, stretched over the whole
                        // result bitmap.
                        g.DrawImage(source, new Rectangle(0, 0, width, height), rect, GraphicsUnit.Pixel);
                    }
                    // Always written as PNG, whatever extension newPic has.
                    result.Save(Unix(newPic), ImageFormat.Png);
                }
            }
        }

        /// <summary>
        /// 绿幕素材重新编码为 H.264/AAC 的 mp4（yuv420p），供后面的叠加使用
        /// </summary>
        public static ConversionResult ChmodGreenCutMedia(string input, string output)
        {
            return Run($"-y -i {Quote(input)} -c:v libx264 -preset veryfast -pix_fmt yuv420p -c:a aac {Quote(output)}", output);
        }

        /// <summary>
        /// 绿幕视频 source 抠去绿色后缩放到背景大小叠加到背景 bgVideo 上，时长同背景，声音为两者混合；成功返回 "Completed"
        /// </summary>
        public static string ChmodGreenCutPng(string bgVideo, string source, string output)
        {
            // Both inputs are probed so the audio chain below matches which streams actually
            // exist.
            bool bg = HasAudio(bgVideo), src = HasAudio(source);
            // amix is used only when both inputs have audio. duration=first ends the mix with the
            // background input, and normalize=0 keeps each input's level instead of dividing by
            // the input count.
            string audio = bg && src ? ";[0:a][1:a]amix=inputs=2:duration=first:dropout_transition=0:normalize=0[a]" : "";
            // With one audio source, its stream is mapped directly: background only gives -map
            // 0:a. With no audio at all, nothing is mapped, and since video is mapped explicitly,
            // the output is silent.
            string map = bg && src ? "-map \"[a]\" -c:a aac" : bg ? "-map 0:a -c:a aac" : src ? "-map 1:a -c:a aac" : "";
            // scale2ref resizes the green-screen input to the background's size. chromakey removes
            // 0x00FF00 (similarity 0.3, blend 0.1). eof_action=pass lets the background continue
            // after the overlay ends, and -t cuts the output at the background's probed length.
            var args = $"-y -i {Quote(bgVideo)} -i {Quote(source)} -filter_complex " +
                $"\"[1:v][0:v]scale2ref[fg][bg];[fg]chromakey=0x00FF00:0.3:0.1[key];[bg][key]overlay=eof_action=pass,format=yuv420p[v]{audio}\" " +
                $"-map \"[v]\" {map} -c:v libx264 -preset veryfast -t {Seconds(bgVideo)} {Quote(output)}";
            // Returns the status name, so success reads "Completed".
            return Run(args, output).Status.ToString();
        }

        /// <summary>
        /// 调整声音：源视频原声音量 volVideo、背景视频的声音音量 volMusic（0-100），混合后写到 output，画面不变
        /// </summary>
        public static async Task ModifyAudio(string source, string volVideo, string volMusic, string bgVideo, string output,
            Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // Percent strings become ffmpeg volume factors, for example "80" becomes 0.8.
            string v = Volume(volVideo), m = Volume(volMusic);
            // Background audio is used only if bgVideo is non-empty, exists after the Unix call,
            // and has an audio stream.
            bool hasSource = HasAudio(source), hasBg = !string.IsNullOrEmpty(bgVideo) && File.Exists(Unix(bgVideo)) && HasAudio(bgVideo);
            string args;
            // -stream_loop -1 repeats the background without end, and -t cuts the output to the
            // source's length. Without source audio, only the background's audio at volume m is
            // kept. -c:v copy leaves the picture unchanged.
            if (hasBg)
                args = $"-y -i {Quote(source)} -stream_loop -1 -i {Quote(bgVideo)} -filter_complex \"" +
                    (hasSource ? $"[0:a]volume={v}[s];[1:a]volume={m}[b];[s][b]amix=inputs=2:duration=first:dropout_transition=0:normalize=0[a]" : $"[1:a]volume={m}[a]") +
                    $"\" -map 0:v -map \"[a]\" -c:v copy -c:a aac -t {Seconds(source)} {Quote(output)}";
            else
                args = $"-y -i {Quote(source)} " + (hasSource ? $"-af volume={v} -c:a aac " : "") + $"-c:v copy {Quote(output)}";
            var ctx = new ConversionContext();
            // The lambda keeps the latest progress context, so the report below carries the last
            // Duration/Current seen. The caller's onProgress is not passed to Run.
            var result = await Task.Run(() => Run(args, output, onOutput, (c, i) => ctx = c));
            onOutput?.Invoke(new ConversionContext { CommandOutput = result.Status.ToString(), Duration = ctx.Duration, Current = ctx.Current });
            if (result.Status == ConversionStatus.Completed)
            {
                // 完成时已处理时长即总时长
                var duration = TimeSpan.FromSeconds(double.Parse(Seconds(output), System.Globalization.CultureInfo.InvariantCulture));
                onProgress?.Invoke(new ConversionContext { CommandOutput = output, Duration = duration, Current = duration }, 1);
            }
        }

        private static string Volume(string percent)
        {
            // Unparsable input leaves v at 0, meaning silence. "150" gives "1.5", and "33.3" gives
            // "0.33".
            double.TryParse(percent, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v);
            return (v / 100).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ffprobe prints one codec_type line per audio stream. Empty stdout, whether from no audio
        /// stream or a probe error, means false.
        /// </summary>
        private static bool HasAudio(string file) => Probe(file, "-select_streams a -show_entries stream=codec_type").Trim().Length > 0;

        private static string Seconds(string file)
        {
            double.TryParse(Probe(file, "-show_entries format=duration").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d);
            // Rounded to three decimals, so 12.3456 becomes "12.346". A failed probe gives "0".
            return d.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Probe(string file, string args)
        {
            var psi = new System.Diagnostics.ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffprobe"),
                $"-v error {args} -of default=nw=1:nk=1 {Quote(file)}")
            { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                // Standard error is drained in the background while standard output is read here,
                // so neither pipe can fill and stall ffprobe; the error text is discarded.
                p.StandardError.ReadToEndAsync();
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
