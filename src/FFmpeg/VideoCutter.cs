/*
 * 绿幕模板的分步处理（每步一条 ffmpeg 命令，按 key 区分任务）：背景裁成源视频时长、前景裁成背景时长、
 * 源视频缩小后叠加到背景、抠像并提亮、加字幕输出成品。
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using static TikTokHelper.FFmpeg.VideoConversion;

namespace TikTokHelper.FFmpeg
{
    /// <summary>
    /// Builds one ffmpeg argument string per template step and hands it, with the output path and
    /// both callbacks, to Run on a pool thread via Start. Durations for trimming are read from the
    /// other clip with Seconds. The methods share no state, so a later step relies only on the
    /// files an earlier step wrote.
    /// </summary>
    public class VideoCutter
    {
        /// <summary>
        /// 任务名
        /// </summary>
        public string Key { get; }

        public VideoCutter(string key)
        {
            Key = key;
        }

        /// <summary>
        /// Formats with invariant culture so the decimal separator is always a dot, with at most
        /// three decimals: 12.3456 becomes "12.346" and 10.0 becomes "10".
        /// </summary>
        private static string Seconds(string file) =>
            TikTokHelper.Utils.FFmpegHelper.GetVideoDuration(Unix(file)).ToString("0.###", CultureInfo.InvariantCulture);

        private static Task<ConversionResult> Start(string args, string output, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // The returned task completes with whatever Run returns.
            return Task.Run(() => Run(args, output, onOutput, onProgress));
        }

        /// <summary>
        /// 背景视频截成源视频的时长，输出到源视频目录下 outName
        /// </summary>
        public Task<ConversionResult> ModifyBgMp4(string bgVideo, string source, string outName, bool keepAudio, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // The result is written beside the source clip, not beside the background.
            var output = Path.Combine(Path.GetDirectoryName(Unix(source)), outName);
            // -y overwrites an existing output; -t cuts the background at the source's length, and
            // -an drops audio when keepAudio is false.
            return Start($"-y -i {Quote(bgVideo)} -t {Seconds(source)} -c:v libx264 -preset veryfast {(keepAudio ? "-c:a aac" : "-an")} {Quote(output)}", output, onOutput, onProgress);
        }

        /// <summary>
        /// 源视频截成背景视频的时长，输出到 dir 下 outName
        /// </summary>
        public Task<ConversionResult> ClipVideo(string bgVideo, string dir, string source, string outName, bool keepAudio, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            var output = Path.Combine(Unix(dir), outName);
            // This is the reverse of ModifyBgMp4: the source is cut at the background's length.
            return Start($"-y -i {Quote(source)} -t {Seconds(bgVideo)} -c:v libx264 -preset veryfast {(keepAudio ? "-c:a aac" : "-an")} {Quote(output)}", output, onOutput, onProgress);
        }

        /// <summary>
        /// 源视频缩小到背景宽度的一半，居中叠加到背景上，时长同背景
        /// </summary>
        public Task<ConversionResult> MergeScreenSynthesis(string bgVideo, string source, string output, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // The source loops forever and shortest=1 ends output with the background. scale2ref
            // sets the foreground to half the background width with the background's aspect: a
            // 1080x1920 background gives 540x960, overlaid at offset 270,480. Background audio is
            // mapped if present.
            return Start($"-y -i {Quote(bgVideo)} -stream_loop -1 -i {Quote(source)} -filter_complex " +
                "\"[1:v][0:v]scale2ref=w=main_w/2:h=ow/mdar[fg][bg];[bg][fg]overlay=(W-w)/2:(H-h)/2:shortest=1,format=yuv420p[v]\" " +
                $"-map \"[v]\" -map 0:a? -c:v libx264 -preset veryfast -c:a aac {Quote(output)}", output, onOutput, onProgress);
        }

        /// <summary>
        /// 抠去 color（如 0x00FF00）颜色，similarity、transparency 为相似度与边缘透明度，抠掉的部分为黑色，画面提亮
        /// </summary>
        public Task<ConversionResult> ChangeGreenScreenColorAndUpBrightness(string input, string output, string color, string similarity, string transparency, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // Empty arguments fall back one by one, so all empty gives "0x00FF00:0.3:0.1".
            string key = $"{(string.IsNullOrEmpty(color) ? "0x00FF00" : color)}:{(string.IsNullOrEmpty(similarity) ? "0.3" : similarity)}:{(string.IsNullOrEmpty(transparency) ? "0.1" : transparency)}";
            // The endless black color source is sized to the input, and the keyed, brightened
            // frame is overlaid on it so removed areas show black; shortest=1 stops at the input's
            // end.
            return Start($"-y -i {Quote(input)} -filter_complex \"color=black[k];[k][0:v]scale2ref[k2][m];[m]chromakey={key},eq=brightness=0.06[fg];[k2][fg]overlay=shortest=1,format=yuv420p[v]\" " +
                $"-map \"[v]\" -map 0:a? -c:v libx264 -preset veryfast -c:a aac {Quote(output)}", output, onOutput, onProgress);
        }

        /// <summary>
        /// 成品：有字幕（dir 下）时烧录字幕，否则重新编码输出
        /// </summary>
        public Task<ConversionResult> ModifyOverlayMp4(string dir, string input, string srt, string output, bool keepAudio, Action<ConversionContext> onOutput, Action<ConversionContext, int> onProgress)
        {
            // Colons and single quotes in the path are escaped for the subtitles filter; a missing
            // file means no -vf at all.
            string vf = string.IsNullOrEmpty(srt) || !File.Exists(Unix(srt)) ? "" : $"-vf \"subtitles='{Unix(srt).Replace(":", "\\:").Replace("'", "\\'")}'\" ";
            // Unlike the trimming steps, keepAudio false here copies the audio unchanged instead
            // of dropping it.
            return Start($"-y -i {Quote(input)} {vf}-c:v libx264 -preset veryfast {(keepAudio ? "-c:a aac" : "-c:a copy")} {Quote(output)}", output, onOutput, onProgress);
        }
    }
}
