// Stand-in server, AliTts part: Aliyun speech synthesis (RESTful /stream/v1/tts, a JSON body).
// It speaks the text with espeak-ng (the Volc part's Speak) in the asked format and sample rate and answers the audio
// itself (Content-Type audio/mpeg); a request without appkey and AccessKey, or with a voice that is no voice code
// (letters only, such as xiaoyun), is answered with a JSON error instead, as the cloud service would.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private void AddAliTtsRoutes()
        {
            rawRoutes["/stream/v1/tts"] = AliTts;
        }

        private static void AliTts(HttpListenerContext context)
        {
            JObject q;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) q = JObject.Parse(reader.ReadToEnd());
            string voice = (string)q["voice"] ?? "xiaoyun", error = null;
            byte[] audio = null;
            if (Empty((string)q["appkey"]) || Empty((string)q["accessKeyId"]) || Empty((string)q["accessKeySecret"])) error = "InvalidAccessKeyId: 缺少 AccessKey 或 AppKey";
            else if (Empty((string)q["text"])) error = "text is empty";
            else if (!Regex.IsMatch(voice, "^[a-z_]+$")) error = "voice not supported: " + voice;
            else
            {
                try { audio = Speak((string)q["text"], (string)q["format"] ?? "pcm", (int?)q["sample_rate"] ?? 16000); }
                catch (Exception e) { error = e.Message; }
            }
            if (audio != null) Reply(context, audio, "audio/mpeg");
            else Reply(context, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { status = 40000000, message = error })), "application/json; charset=utf-8");
        }
    }
}
