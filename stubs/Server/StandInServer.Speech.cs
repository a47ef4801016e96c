// Stand-in server, Speech part: Aliyun speech recognition (/asr/recognize) for the subtitle tools.
// It recognises NO words: it finds the spoken stretches of the uploaded audio (a wav in the request body) with ffmpeg's
// silencedetect and answers each stretch with its begin/end times (seconds) and a label "#N begin-end" instead of text.
// A request without a non-empty accessKeyId, accessKeySecret and appkey is refused (403), as the cloud service would.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace StandInServer
{
    public partial class Server
    {
        private void AddSpeechRoutes()
        {
            rawRoutes["/asr/recognize"] = Recognize;
        }

        private static void Recognize(HttpListenerContext context)
        {
            var q = context.Request.QueryString;
            object reply;
            int status = 200;
            if (Empty(q["accessKeyId"]) || Empty(q["accessKeySecret"]) || Empty(q["appkey"]))
            {
                status = 403;
                reply = new { code = 403, message = "InvalidAccessKeyId: 缺少 AccessKey 或 AppKey" };
            }
            else
            {
                var wav = Path.Combine(Path.GetTempPath(), "asr_" + Guid.NewGuid().ToString("N") + ".wav");
                try
                {
                    using (var file = File.Create(wav)) context.Request.InputStream.CopyTo(file);
                    reply = new { code = 0, segments = SpokenSegments(wav) };
                }
                catch (Exception e)
                {
                    status = 400;
                    reply = new { code = 400, message = e.Message };
                }
                finally
                {
                    File.Delete(wav);
                }
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Stretches between silences (below -30 dB for at least 0.3 s), as {begin, end, text}.</summary>
        private static List<object> SpokenSegments(string wav)
        {
            var p = Process.Start(new ProcessStartInfo("ffmpeg", $"-hide_banner -i \"{wav}\" -af silencedetect=noise=-30dB:d=0.3 -f null -")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEndAsync();
            var log = p.StandardError.ReadToEnd();
            p.WaitForExit();
            var d = Regex.Match(log, @"Duration: (\d+):(\d+):([\d.]+)");
            if (!d.Success) throw new InvalidDataException("not audio");
            double duration = int.Parse(d.Groups[1].Value) * 3600 + int.Parse(d.Groups[2].Value) * 60 + double.Parse(d.Groups[3].Value, CultureInfo.InvariantCulture);
            var segments = new List<object>();
            double begin = 0;
            bool silent = false;
            Action<double> close = end =>
            {
                if (end - begin >= 0.1) segments.Add(new { begin = Math.Round(begin, 2), end = Math.Round(end, 2), text = string.Format(CultureInfo.InvariantCulture, "#{0} {1:0.0}s-{2:0.0}s", segments.Count + 1, begin, end) });
            };
            foreach (Match m in Regex.Matches(log, @"silence_(start|end): (-?[\d.]+)"))
            {
                double t = Math.Max(0, double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
                silent = m.Groups[1].Value == "start";
                if (silent) close(t);
                else begin = t;
            }
            if (!silent) close(duration);
            return segments;
        }
    }
}
