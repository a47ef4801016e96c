// Stand-in server, Volc part: Volcengine (Bytedance) long-text speech synthesis (/api/v1/tts_async/submit, /query).
// Submit speaks the text with espeak-ng, converts it with ffmpeg to the asked format (mp3/wav/ogg) and keeps it under a
// numeric task id; query answers task_status 2 with the audio as base64. A request without a non-empty appid,
// access_key and secret_key is refused (code 3001), as the cloud service would; code 3000 is success.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace StandInServer
{
    public partial class Server
    {
        private readonly ConcurrentDictionary<long, string> volcAudio = new ConcurrentDictionary<long, string>();
        private long volcTaskId = 1000;

        private void AddVolcRoutes()
        {
            routes["/api/v1/tts_async/submit"] = VolcSubmit;
            routes["/api/v1/tts_async/query"] = f => VolcRefused(f) ?? (volcAudio.TryGetValue(long.TryParse(f["task_id"], out var id) ? id : -1, out var audio)
                ? new { code = 3000, message = "Success", data = (object)new { task_id = id, task_status = 2, audio } }
                : new { code = 3011, message = "task not found", data = (object)null });
        }

        private static object VolcRefused(NameValueCollection f) => Empty(f["appid"]) || Empty(f["access_key"]) || Empty(f["secret_key"])
            ? new { code = 3001, message = "invalid appid or access key", data = (object)null } : null;

        private object VolcSubmit(NameValueCollection f)
        {
            var refused = VolcRefused(f);
            if (refused != null) return refused;
            if (Empty(f["text"])) return new { code = 3010, message = "text is empty", data = (object)null };
            var format = Empty(f["format"]) ? "mp3" : f["format"];
            long id = Interlocked.Increment(ref volcTaskId);
            volcAudio[id] = Convert.ToBase64String(Speak(f["text"], format));
            return new { code = 3000, message = "Success", data = new { task_id = id, task_status = 3 } };
        }

        /// <summary>Speaks the text with espeak-ng and converts it with ffmpeg to the format (and sample rate, 0 keeps espeak's) asked for.</summary>
        private static byte[] Speak(string text, string format, int sampleRate = 0)
        {
            var wav = Path.Combine(Path.GetTempPath(), "tts_" + Guid.NewGuid().ToString("N"));
            var txt = wav + ".txt";
            var output = wav + "." + format;
            wav += "_espeak.wav";
            try
            {
                File.WriteAllText(txt, text);
                VolcRun("espeak-ng", $"-v zh -w \"{wav}\" -f \"{txt}\"");
                VolcRun("ffmpeg", $"-hide_banner -loglevel error -y -i \"{wav}\"{(sampleRate > 0 ? " -ar " + sampleRate : "")} \"{output}\"");
                return File.ReadAllBytes(output);
            }
            finally
            {
                foreach (var file in new[] { txt, wav, output }) File.Delete(file);
            }
        }

        private static void VolcRun(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardError = true });
            var err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(exe + ": " + err);
        }
    }
}
