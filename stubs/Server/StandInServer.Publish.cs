// Stand-in for the publishing calls of the Douyin open platform and the back end's matrix tasks. Douyin drafts:
// /douyin/draft/upload puts a video in an account's draft box (open_id), /douyin/draft/list lists the drafts not yet
// published, /douyin/draft/post publishes one with its shop/POI/mention fields (through the platform's publish),
// /douyin/photo/bind binds a cover to an uploaded video, /douyin/posts lists an account's posts with their fields.
// Back end: /client/Douyin/materialCreate makes a matrix task (video + accounts), materialDetail/materialVideo answer
// it, materialSetPushInfo records an account's result; getDyPoiList and getDyChallengeSug suggest places and topics
// from the keyword and what was published.
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private class Draft { public string OpenId, FileName, Text; }
        private class MaterialJob { public string Name, Text, VideoId; public JArray Accounts; public JArray Pushed = new JArray(); }

        private readonly ConcurrentDictionary<string, Draft> drafts = new ConcurrentDictionary<string, Draft>();
        private readonly ConcurrentDictionary<string, MaterialJob> materialJobs = new ConcurrentDictionary<string, MaterialJob>();

        private void AddPublishRoutes()
        {
            rawRoutes["/douyin/draft/upload"] = c =>
            {
                var body = ReadBody(c);
                var q = c.Request.QueryString;
                object reply = new { status_code = 2, status_msg = "视频为空" };
                if (Empty(q["open_id"])) reply = new { status_code = 8, status_msg = "未授权" };
                else if (body.Length > 0)
                {
                    var id = NewId();
                    videos[id] = body;
                    drafts[id] = new Draft { OpenId = q["open_id"], FileName = q["filename"], Text = q["text"] ?? "" };
                    reply = new { status_code = 0, material_name = id };
                }
                Reply(c, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), "application/json; charset=utf-8");
            };
            // The access_token is only checked for being present, and its value is never compared
            // with the open_id, which the open platform's token check would do.
            routes["/douyin/draft/list"] = f => Empty(f["open_id"]) || Empty(f["access_token"])
                ? (object)new { status_code = 8, status_msg = "未授权" }
                : new
                {
                    status_code = 0,
                    list = drafts.Where(d => d.Value.OpenId == f["open_id"] && !posts.Values.Any(p => p.VideoId == d.Key))
                        .Select(d => new { material_name = d.Key, rich_text = d.Value.Text, cover = new { img_url = "" } }).ToList()
                };
            routes["/douyin/draft/post"] = f =>
            {
                // Any non-empty sign passes, and its value is never verified here, unlike a signed
                // open-platform call.
                if (Empty(f["sign"])) return new { status_code = 8, status_msg = "签名为空" };
                if (!drafts.TryGetValue(f["material_name"] ?? "", out var draft)) return new { status_code = 4, status_msg = "草稿不存在" };
                var form = new NameValueCollection(f) { ["uid"] = draft.OpenId, ["video_id"] = f["material_name"] };
                form.Remove("mentions");
                return Publish("douyin", form);
            };
            routes["/douyin/cookie/check"] = f =>
            {
                var session = (f["cookies"] ?? "").Split(';').Select(c => c.Trim().Split(new[] { '=' }, 2)).FirstOrDefault(c => c.Length == 2 && c[0] == "sessionid");
                return new { status_code = 0, IsLogin = session != null && !Empty(session[1]), Uid = session == null ? "" : Sha("uid" + session[1]).Substring(0, 16) };
            };
            routes["/douyin/photo/bind"] = f => Empty(f["open_id"]) || Empty(f["access_token"])
                ? (object)new { status_code = 8, status_msg = "未授权" }
                : videos.ContainsKey(f["video_id"] ?? "") ? new { status_code = 0, photo_id = Sha("photo" + f["video_id"]).Substring(0, 16) } : (object)new { status_code = 4, status_msg = "视频不存在" };
            routes["/douyin/posts"] = f => new
            {
                status_code = 0,
                list = posts.Where(p => p.Value.Uid == f["uid"]).Select(p => new
                {
                    aweme_id = p.Key, desc = p.Value.Desc, size = videos[p.Value.VideoId].Length,
                    fields = p.Value.Form.AllKeys.Where(k => k != null).ToDictionary(k => k, k => p.Value.Form[k])
                }).ToList()
            };

            routes["/goods/detail"] = f => goods.Where(g => g.id.ToString() == f["id"]).Select(g => (object)new { code = 0, data = new { ID = g.id, Title = g.title, Price = g.price } }).FirstOrDefault() ?? new { code = 4, msg = "商品不存在" };
            rawRoutes["/client/Douyin/materialCreate"] = c =>
            {
                var body = ReadBody(c);
                var q = c.Request.QueryString;
                object reply = new { code = 2, msg = "素材视频为空" };
                if (body.Length > 0)
                {
                    var id = NewId();
                    videos[id] = body;
                    materialJobs[id] = new MaterialJob { Name = q["name"] ?? "", Text = q["text"] ?? "", VideoId = id, Accounts = JArray.Parse(q["accounts"] ?? "[]") };
                    reply = new { code = 0, msg = "", data = new { job_id = id } };
                }
                Reply(c, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), "application/json; charset=utf-8");
            };
            routes["/client/Douyin/materialDetail"] = f => materialJobs.TryGetValue(f["job_id"] ?? "", out var job)
                ? (object)new
                {
                    code = 0, msg = "",
                    data = new
                    {
                        name = job.Name, accounts = job.Accounts, pushed = job.Pushed,
                        video_url = $"http://127.0.0.1:{Port}/client/Douyin/materialVideo?job_id={f["job_id"]}",
                        ext_data = new { text = job.Text, photo = new { id = "" } }
                    }
                }
                : new { code = 4, msg = "素材任务不存在" };
            rawRoutes["/client/Douyin/materialVideo"] = c => Reply(c, materialJobs.TryGetValue(c.Request.QueryString["job_id"] ?? "", out var job) ? videos[job.VideoId] : null, "video/mp4");
            routes["/client/Douyin/materialSetPushInfo"] = f =>
            {
                if (!materialJobs.TryGetValue(f["job_id"] ?? "", out var job)) return new { code = 4, msg = "素材任务不存在" };
                lock (job.Pushed) job.Pushed.Add(new JObject { ["sid"] = f["sid"], ["item_id"] = f["item_id"], ["video_id"] = f["video_id"], ["open_id"] = f["open_id"] });
                return new { code = 0, msg = "ok", data = job.Pushed.Count };
            };
            routes["/client/Douyin/getDyPoiList"] = f => Empty(f["keyword"])
                ? (object)new { code = 2, msg = "关键词为空" }
                : new
                {
                    code = 0,
                    data = new
                    {
                        entities = posts.Values.Select(p => p.Form["poi_name"]).Where(n => !Empty(n) && n.Contains(f["keyword"])).Concat(new[] { f["keyword"] })
                            .Distinct().Select(n => new { poiInfo = new { poiName = n } }).ToList()
                    }
                };
            routes["/client/Douyin/getDyChallengeSug"] = f => Empty(f["keyword"])
                ? (object)new { code = 2, msg = "关键词为空" }
                : new
                {
                    code = 0,
                    data = new
                    {
                        sug_list = new[]
                        {
                            new
                            {
                                content = JsonConvert.SerializeObject(new
                                {
                                    cha = new { show_name = f["keyword"] },
                                    entrance_info = new[] { new { value = "" }, new { value = posts.Values.Count(p => (p.Desc ?? "").Contains("#" + f["keyword"])) + "个作品" } }
                                })
                            }
                        }
                    }
                };
        }

        private static byte[] ReadBody(HttpListenerContext context)
        {
            using (var ms = new MemoryStream()) { context.Request.InputStream.CopyTo(ms); return ms.ToArray(); }
        }
    }
}
