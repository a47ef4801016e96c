/*
 * 视频合成的 ffmpeg 参数（不含程序名）：多个镜头按顺序拼接（可加片头、背景音乐），烧录字幕。
 * 路径中的 \ 在非 Windows 系统上换成 /。
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TikTokHelper.V2.Framework
{
    /// <summary>
    /// Builds ffmpeg argument strings without the program name. CreateScenVideos calls Probe
    /// (ffprobe) for the frame size and for each input's audio. It then assembles one filter graph
    /// that normalizes the inputs, concatenates them and optionally mixes in music.
    /// CreateSubtitleStyle builds a burn-in command, and Quote and Unix prepare the paths.
    /// </summary>
    public static class FFMpegArgs
    {
        /// <summary>
        /// 片头（存在时）和各镜头按顺序拼成一个视频，画面统一为第一个镜头的尺寸；没有声音的镜头补静音。
        /// 有背景音乐时与原声混合，音乐短于视频且 loopMusic 为 true 时循环
        /// </summary>
        public static string CreateScenVideos(List<string> clips, string headClip, string output, string music, bool loopMusic)
        {
            var inputs = new List<string>();
            if (!string.IsNullOrEmpty(headClip) && File.Exists(headClip)) inputs.Add(headClip);
            inputs.AddRange(clips);
            var size = Probe(clips.Count > 0 ? clips[0] : headClip, "stream=width,height", "v:0").Split('\n');
            // Probe prints width and height on separate lines, so "1080\n1920\n" gives 1080x1920.
            // With fewer than two lines both fall back to 720x1280, and a non-positive or
            // unparsable value falls back on its own.
            int w = size.Length > 1 ? ToInt(size[0], 720) : 720, h = size.Length > 1 ? ToInt(size[1], 1280) : 1280;
            var args = new StringBuilder("-y");
            var filter = new StringBuilder();
            var concat = new StringBuilder();
            for (int i = 0; i < inputs.Count; i++)
            {
                args.Append(" -i " + Quote(inputs[i]));
                // concat needs matching streams, so each input is fit inside w x h keeping its
                // aspect ratio. It is centered on padding with square pixels, 30 fps and yuv420p;
                // a 1920x1080 clip becomes 720x405 with bars above and below.
                filter.Append($"[{i}:v]scale={w}:{h}:force_original_aspect_ratio=decrease,pad={w}:{h}:(ow-iw)/2:(oh-ih)/2,setsar=1,fps=30,format=yuv420p[v{i}];");
                // An existing audio stream is resampled to 44.1 kHz stereo. Otherwise a silent
                // stereo source as long as the file is generated, so every segment has audio. Its
                // duration uses invariant culture for a dot decimal, and a missing file gives d=0.
                if (Probe(inputs[i], "stream=codec_type", "a").Trim().Length > 0)
                    filter.Append($"[{i}:a]aresample=44100,aformat=channel_layouts=stereo[a{i}];");
                else
                    filter.Append($"aevalsrc=0|0:s=44100:d={MediaUtils.GetMediaDuration(inputs[i], false).ToString(CultureInfo.InvariantCulture)}[a{i}];");
                concat.Append($"[v{i}][a{i}]");
            }
            filter.Append(concat).Append($"concat=n={inputs.Count}:v=1:a=1[v][a]");
            string audio = "[a]";
            if (!string.IsNullOrEmpty(music) && File.Exists(music))
            {
                // The music input gets index inputs.Count, right after the clips. -stream_loop -1
                // repeats it endlessly, and amix duration=first cuts the mix to the concatenated
                // audio's length.
                args.Append((loopMusic ? " -stream_loop -1" : "") + " -i " + Quote(music));
                filter.Append($";[{inputs.Count}:a]aresample=44100,aformat=channel_layouts=stereo[m];[a][m]amix=inputs=2:duration=first:dropout_transition=0[am]");
                audio = "[am]";
            }
            args.Append($" -filter_complex \"{filter}\" -map \"[v]\" -map \"{audio}\" -c:v libx264 -preset veryfast -c:a aac -movflags +faststart {Quote(output)}");
            return args.ToString();
        }

        /// <summary>
        /// 把字幕烧录进视频，style 为 ASS 样式覆盖项（如 FontSize=20,PrimaryColour=&H00FFFFFF）；声音原样复制
        /// </summary>
        public static string CreateSubtitleStyle(string video, string srt, string music, string style, string output)
        {
            // The subtitles filter treats ':' and quotes as syntax, so both are escaped in the
            // path.
            string sub = Unix(srt).Replace(":", "\\:").Replace("'", "\\'");
            string force = string.IsNullOrEmpty(style) ? "" : $":force_style='{style}'";
            return $"-y -i {Quote(video)} -vf \"subtitles='{sub}'{force}\" -c:a copy {Quote(output)}";
        }

        private static string Unix(string path) => Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;

        /// <summary>
        /// Surrounding quotes are stripped first, so a pre-quoted path is not quoted twice.
        /// </summary>
        private static string Quote(string path) => "\"" + Unix(path).Trim('"') + "\"";

        private static int ToInt(string s, int dflt) => int.TryParse(s.Trim(), out int v) && v > 0 ? v : dflt;

        /// <summary>
        /// ffprobe 读取流信息（每项一行）
        /// </summary>
        private static string Probe(string file, string entries, string stream)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return "";
            var psi = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(Config.FFmpegPath) ?? "", "ffprobe"),
                $"-v error -select_streams {stream} -show_entries {entries} -of default=nw=1:nk=1 {Quote(file)}")
            { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                // stderr is drained in the background so ffprobe cannot block on a full error pipe
                // while stdout is read to the end.
                p.StandardError.ReadToEndAsync();
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
