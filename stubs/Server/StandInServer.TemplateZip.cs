// Stand-in server, template package part: everything a template card needs from its template id (the ids of the
// catalogue in StandInServer.Templates.cs). /Home/Index/GetTemplateInfo gives the card's fields; under /template/<id>/
// it serves the package template.zip (the template clip <tpl id>.mp4, background music bgm.mp3, data/INSERT_NAME.mp4 and
// template.json), the preview clip, the music, the data clips and the begin/end/video template files; /xmp/userShareVideoDetail
// and /xmp/templateByScene answer the template service. Clips and music are made with ffmpeg from the id: one second and
// one colour per scene, a tone whose pitch follows the id.
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace StandInServer
{
    public partial class Server
    {
        private void AddTemplateZipRoutes()
        {
            routes["/Home/Index/GetTemplateInfo"] = TemplateInfo;
            routes["/xmp/userShareVideoDetail"] = UserShareVideoDetail;
            routes["/xmp/templateByScene"] = f => FindTemplate(f["tid"]) is var t && t.id != 0
                ? new { IsSuccess = true, Data = TemplateScenes(t).Select(s => new { s.index, desc = s.text }), Message = "" }
                : (object)new { IsSuccess = false, Data = (object)null, Message = $"模板不存在：{f["tid"]}" };
            rawRoutes["/template/"] = TemplateFile;
        }

        private string TemplateBase(int id) => $"http://127.0.0.1:{Port}/template/{id}";

        private static (int id, int cat, string name, int official) FindTemplate(string tid) => templates.FirstOrDefault(t => t.id.ToString() == tid);

        private static int SceneCount((int id, int cat, string name, int official) t) => t.id % 10 + 2;

        private static (int index, string text)[] TemplateScenes((int id, int cat, string name, int official) t) =>
            Enumerable.Range(1, SceneCount(t)).Select(i => (i, $"{t.name} 场景{i}")).ToArray();

        /// <summary>模板脚本：场景、插入片段资源，并以预览视频名引用播放文件。</summary>
        private static string TemplateJson((int id, int cat, string name, int official) t) => JsonConvert.SerializeObject(new
        {
            Tid = t.id.ToString(),
            AvFilename = t.name,
            play = "preview.json",
            Scenes = TemplateScenes(t).Select(s => new { s.index, s.text }),
            resources = new[] { new { type = "video", path = "INSERT_NAME.mp4" } },
        });

        private object TemplateInfo(NameValueCollection f)
        {
            var t = FindTemplate(f["id"]);
            if (t.id == 0) return new { code = 0, data = (object)null, Message = $"模板不存在：{f["id"]}" };
            return new
            {
                code = 1,
                Message = "",
                data = new
                {
                    CatId = t.cat.ToString(),
                    Title = t.name,
                    SceneCount = SceneCount(t).ToString(),
                    Duration = SceneCount(t).ToString(),
                    MemberName = t.official == 1 ? "官方" : $"用户{t.id}",
                    BeginVideo = $"begin/{t.id}",
                    EndVideo = $"end/{t.id}",
                    VideoUrl = TemplateBase(t.id) + "/preview.mp4",
                    MusicUrl = TemplateBase(t.id) + "/bgm.mp3",
                    TemplateData = TemplateJson(t),
                    IsCreator = t.official == 1 ? "1" : "0",
                    ExeData = TemplateBase(t.id) + "/template.zip",
                }
            };
        }

        /// <summary>分享者上传的视频（用户模板）的详情；官方模板不是分享的视频。</summary>
        private object UserShareVideoDetail(NameValueCollection f)
        {
            var t = FindTemplate(f["tid"]);
            if (t.id == 0 || t.official == 1) return new { IsSuccess = false, Data = (object)null, Message = $"不是分享者上传的视频：{f["tid"]}" };
            return new
            {
                IsSuccess = true,
                Message = "",
                Data = new { AmFilename = "bgm.mp3", AmPath = TemplateBase(t.id) + "/bgm.mp3", AvClarity = "preview.mp4", AvExt = "mp4", AvFilename = t.name, AvPath = TemplateBase(t.id), AvResolution = "180*320" },
            };
        }

        private void TemplateFile(HttpListenerContext context)
        {
            var parts = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var t = parts.Length >= 3 ? FindTemplate(parts[1]) : default;
            var file = string.Join("/", parts.Skip(2));
            byte[] body = null;
            var dir = Path.Combine(Path.GetTempPath(), "standin-template", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                if (t.id == 0) body = null;
                else if (file == "template.zip") body = TemplateZip(t, dir);
                else if (file == "preview.mp4") body = File.ReadAllBytes(TemplateClip(t, dir, $"tpl{t.id}.mp4", SceneCount(t)));
                else if (file == "bgm.mp3") body = File.ReadAllBytes(TemplateMusic(t, dir, SceneCount(t)));
                else if (file == "data/INSERT_NAME.mp4") body = File.ReadAllBytes(TemplateClip(t, dir, "INSERT_NAME.mp4", 1));
                else if (parts.Length == 6 && parts[2] == "oss" && new[] { "begin.json", "end.json", "video.json" }.Contains(parts[5]))
                {
                    var type = Path.GetFileNameWithoutExtension(parts[5]);
                    body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { tid = t.id.ToString(), type, region = parts[3], dir = parts[4], duration = type == "video" ? SceneCount(t) : 1 }));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
            context.Response.StatusCode = body == null ? 404 : 200;
            body = body ?? Encoding.UTF8.GetBytes("not found");
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static byte[] TemplateZip((int id, int cat, string name, int official) t, string dir)
        {
            var zip = Path.Combine(dir, "template.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(TemplateClip(t, dir, $"tpl{t.id}.mp4", SceneCount(t)), $"tpl{t.id}.mp4");
                archive.CreateEntryFromFile(TemplateMusic(t, dir, SceneCount(t)), "bgm.mp3");
                archive.CreateEntryFromFile(TemplateClip(t, dir, "INSERT_NAME.mp4", 1), "data/INSERT_NAME.mp4");
                using (var w = new StreamWriter(archive.CreateEntry("template.json").Open())) w.Write(TemplateJson(t));
            }
            return File.ReadAllBytes(zip);
        }

        /// <summary>每个场景一秒、一种颜色的竖屏片段。</summary>
        private static string TemplateClip((int id, int cat, string name, int official) t, string dir, string name, int seconds)
        {
            var output = Path.Combine(dir, name);
            var inputs = string.Concat(Enumerable.Range(0, seconds).Select(i => $"-f lavfi -i color=c=0x{(t.id * 7919 + i * 104729) & 0xFFFFFF:X6}:s=180x320:r=10:d=1 "));
            var concat = string.Concat(Enumerable.Range(0, seconds).Select(i => $"[{i}:v]")) + $"concat=n={seconds}:v=1:a=0";
            TemplateRun($"{inputs}-filter_complex \"{concat}\" -pix_fmt yuv420p \"{output}\"");
            return output;
        }

        private static string TemplateMusic((int id, int cat, string name, int official) t, string dir, int seconds)
        {
            var output = Path.Combine(dir, "bgm.mp3");
            TemplateRun($"-f lavfi -i sine=frequency={200 + t.id % 500}:duration={seconds} \"{output}\"");
            return output;
        }

        private static void TemplateRun(string args)
        {
            var p = Process.Start(new ProcessStartInfo("ffmpeg", "-hide_banner -loglevel error -y " + args) { UseShellExecute = false, RedirectStandardError = true });
            var err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("ffmpeg: " + err);
        }
    }
}
