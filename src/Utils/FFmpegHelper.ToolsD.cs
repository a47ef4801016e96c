/*
 * 字幕：把视频的语音交给阿里云语音识别（Config.AppServerUrl + /asr/recognize）生成 ASS 字幕，把字幕烧录进视频。
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Utils
{
    public static partial class FFmpegHelper
    {
        /// <summary>
        /// 识别视频语音，返回 ASS 字幕内容，没有识别到为 ""
        /// </summary>
        /// <param name="style">字幕样式（ASS Style 的覆盖项，如 Alignment=2,MarginV=100）</param>
        /// <param name="srtModel">1 外部字幕（不识别） 2 默认 3 阿里云；识别都由阿里云完成</param>
        public static string ReadSoundSRT(string video, string style, int srtModel, int progressValue, int progressMax)
        {
            if (srtModel == 1) return "";
            string wav = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                if (RunFFmpeg($"-y -i {Quote(video)} -vn -ac 1 -ar 16000 -f wav {Quote(wav)}", wav) != "") return "";
                var settings = Properties.Settings.Default;
                // 阿里云语音识别：上传 16k 单声道 wav，返回分段 {segments:[{begin, end, text}]}（秒）
                string url = Config.AppServerUrl + "/asr/recognize?appkey=" + Uri.EscapeDataString(settings.AliyunAppKey ?? "")
                    + "&accessKeyId=" + Uri.EscapeDataString(settings.AliyunKeyId ?? "") + "&accessKeySecret=" + Uri.EscapeDataString(settings.AliyunKeySecret ?? "");
                JObject result;
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "audio/wav";
                    result = JObject.Parse(Encoding.UTF8.GetString(client.UploadData(url, File.ReadAllBytes(wav))));
                }
                var segments = result["segments"] as JArray;
                if (segments == null || segments.Count == 0) return "";
                var s = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var kv in (style ?? "").Split(','))
                {
                    int i = kv.IndexOf('=');
                    if (i > 0) s[kv.Substring(0, i).Trim()] = kv.Substring(i + 1).Trim();
                }
                Func<string, string, string> v = (key, dflt) => s.TryGetValue(key, out var x) ? x : dflt;
                var sb = new StringBuilder();
                sb.AppendLine("[Script Info]").AppendLine("ScriptType: v4.00+").AppendLine();
                sb.AppendLine("[V4+ Styles]");
                sb.AppendLine("Format: Name, Fontname, Fontsize, PrimaryColour, Outline, Shadow, Alignment, MarginV");
                sb.AppendLine($"Style: Default,{v("FontName", OtherUtil.AutoFont())},{v("FontSize", "20")},{v("PrimaryColour", "&H00FFFFFF")},{v("Outline", "1")},{v("Shadow", "0")},{v("Alignment", "2")},{v("MarginV", "20")}");
                sb.AppendLine().AppendLine("[Events]").AppendLine("Format: Layer, Start, End, Style, Text");
                foreach (var seg in segments)
                {
                    sb.AppendLine($"Dialogue: 0,{AssTime((double)seg["begin"])},{AssTime((double)seg["end"])},Default,{(string)seg["text"]}");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                ConfigUtil.LogHelper.Error("语音识别失败", ex);
                return "";
            }
            finally
            {
                if (File.Exists(wav)) File.Delete(wav);
            }
        }

        /// <summary>
        /// 把字幕文件烧录进视频，输出到 Tools_Utils.GetOutputPathExt("SrtAdd", video, 现在)，返回输出路径
        /// </summary>
        public static string AddSrt(string video, string subtitlePath, string forceStyle, int progressValue, int progressMax)
        {
            string output = Tools_Utils.GetOutputPathExt("SrtAdd", video, DateTime.Now);
            // subtitles 滤镜里的路径：\ 换成 /，转义 : 和 '
            string sub = subtitlePath.Replace("\\", "/").Replace(":", "\\:").Replace("'", "\\'");
            string error = RunFFmpeg($"-y -i {Quote(video)} -vf \"subtitles='{sub}':force_style='{forceStyle}'\" -c:a copy {Quote(output)}", output);
            if (error != "") ConfigUtil.LogHelper.Error("添加字幕失败", new Exception(error));
            return output;
        }

        private static string AssTime(double sec)
        {
            var t = TimeSpan.FromSeconds(sec);
            return $"{(int)t.TotalHours}:{t.Minutes:00}:{t.Seconds:00}.{t.Milliseconds / 10:00}";
        }
    }
}
