/*
 * 阿里云语音识别生成 SRT 字幕：取出视频声音（16k 单声道 wav），交给 Config.AppServerUrl + /asr/recognize，
 * 按返回的分段 {segments:[{begin, end, text}]}（秒）写 SRT。密钥取自程序设置。
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class AliyunAudioToSrt
    {
        public static AliyunAudioToSrt CreateInstance()
        {
            return new AliyunAudioToSrt();
        }

        /// <summary>
        /// 视频的声音解码为 16k 单声道 wav（放在临时目录），返回 wav 路径
        /// </summary>
        public string DecodingWaveAudio(string video)
        {
            // The GUID's "N" format is 32 hex digits with no hyphens, so each call gets its own
            // temp file.
            string wav = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            // -y overwrites, -vn drops the video stream, -ac 1 makes mono and -ar 16000 resamples
            // to 16 kHz; backslashes in the input path become the platform separator.
            FFmpegHelper.Run($"-y -i \"{video.Replace('\\', Path.DirectorySeparatorChar)}\" -vn -ac 1 -ar 16000 -f wav \"{wav}\"");
            return wav;
        }

        /// <summary>
        /// 识别 wav 并写成 SRT 字幕（识别不到语音时不写文件），用完删除 wav
        /// </summary>
        public void ToSrtFile(string wav, string srtPath)
        {
            try
            {
                var settings = Properties.Settings.Default;
                // Missing settings are sent as empty strings; each value is URL-escaped on its
                // own.
                string url = Config.AppServerUrl + "/asr/recognize?appkey=" + Uri.EscapeDataString(settings.AliyunAppKey ?? "")
                    + "&accessKeyId=" + Uri.EscapeDataString(settings.AliyunKeyId ?? "") + "&accessKeySecret=" + Uri.EscapeDataString(settings.AliyunKeySecret ?? "");
                JObject result;
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "audio/wav";
                    // The request body is the raw wav bytes; the reply is decoded as UTF-8 and
                    // must parse as a JSON object.
                    result = JObject.Parse(Encoding.UTF8.GetString(client.UploadData(url, File.ReadAllBytes(wav))));
                }
                var segments = result["segments"] as JArray;
                // A missing or empty segments array returns with no SRT written; the finally block
                // still deletes the wav.
                if (segments == null || segments.Count == 0) return;
                var sb = new StringBuilder();
                int n = 0;
                foreach (var seg in segments)
                {
                    // Cue numbers start at 1 and rise by one for each segment.
                    sb.AppendLine((++n).ToString(CultureInfo.InvariantCulture));
                    sb.AppendLine(SrtTime((double)seg["begin"]) + " --> " + SrtTime((double)seg["end"]));
                    sb.AppendLine((string)seg["text"]).AppendLine();
                }
                // Written as UTF-8 without a byte order mark.
                File.WriteAllText(srtPath, sb.ToString(), new UTF8Encoding(false));
            }
            finally
            {
                // Deletes the wav on success, on the early return, and when any step throws.
                if (File.Exists(wav)) File.Delete(wav);
            }
        }

        private static string SrtTime(double seconds)
        {
            var t = TimeSpan.FromSeconds(seconds);
            // Hours come from TotalHours so they keep counting past 24; for example, 3725.5
            // seconds gives 01:02:05,500.
            return $"{(int)t.TotalHours:00}:{t.Minutes:00}:{t.Seconds:00},{t.Milliseconds:000}";
        }
    }
}
