// Stand-in for the video platforms and the back end's calls for them. Douyin QR sign-in: douyin_GetQrCode issues a
// token and a QR image made from it, /douyin/scan?token= is the scan (called by a test or a person), douyin_QrCodeCheck
// reads the token from the check url it is sent and answers "not yet" until the scan, then a callback url with a ticket;
// douyin_QrCodeGetCooke turns that ticket and its cookies into session cookies for the token. Account info answers for
// the credential it is sent. Douyin and Kuaishou: /{platform}/upload keeps the video bytes, /{platform}/publish makes
// a post of them with its text and mentions (the marker [-1,"格式错误"] publishes without mentions), /{platform}/video?id= serves the post's video, /{platform}/detail its data.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;

namespace StandInServer
{
    public partial class Server
    {
        private class QrLogin { public string Csrf, CsrfDefault, Ticket; public bool Scanned; }
        private class Post { public string Uid, Desc, VideoId; public JArray Mentions; public NameValueCollection Form; }

        private readonly ConcurrentDictionary<string, QrLogin> qrLogins = new ConcurrentDictionary<string, QrLogin>();
        private readonly ConcurrentDictionary<string, byte[]> videos = new ConcurrentDictionary<string, byte[]>();
        private readonly ConcurrentDictionary<string, Post> posts = new ConcurrentDictionary<string, Post>();

        private void AddPlatformRoutes()
        {
            routes["/api/douyin_GetQrCode"] = f => DouYinGetQrCode();
            routes["/douyin/scan"] = f => qrLogins.TryGetValue(f["token"] ?? "", out var login) && (login.Scanned = true) ? Api("200", "已扫码") : Api("404", "二维码不存在");
            routes["/api/douyin_QrCodeCheck"] = DouYinQrCodeCheck;
            routes["/api/douyin_QrCodeGetCooke"] = DouYinQrCodeGetCooke;
            routes["/api/douyin_GetAccountInfo"] = f => AccountInfo("douyin_GetAccountInfo", f["cookies"]);
            routes["/api/kuaishou_GetAccountInfo"] = f => AccountInfo("kuaishou_GetAccountInfo", f["userinfo"]);
            routes["/api/weixin_GetAccountInfo"] = f => AccountInfo("weixin_GetAccountInfo", f["cookies"]);
            foreach (var platform in new[] { "douyin", "kuaishou" })
            {
                rawRoutes[$"/{platform}/upload"] = UploadVideo;
                routes[$"/{platform}/publish"] = f => Publish(platform, f);
                rawRoutes[$"/{platform}/video"] = c => Reply(c, posts.TryGetValue(c.Request.QueryString["id"] ?? "", out var p) ? videos[p.VideoId] : null, "video/mp4");
                routes[$"/{platform}/detail"] = f => posts.TryGetValue(f["id"] ?? "", out var p)
                    ? (object)new { status_code = 0, uid = p.Uid, desc = p.Desc, mentions = p.Mentions, nickname = p.Form["nickname"], poi_id = p.Form["poi_id"], challenge_id = p.Form["challenge_id"], anchor_type = p.Form["anchor_type"] }
                    : new { status_code = 4, status_msg = "作品不存在" };
            }
        }

        private static object Api(string code, string msg, object msgPack = null) => new { Code = code, Msg = msg, MsgPack = msgPack };
        private static string Sha(string text) { using (var sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant(); }
        private static string NewId() => Guid.NewGuid().ToString("N");
        private static NameValueCollection QueryOf(string url) => HttpUtility.ParseQueryString(Uri.TryCreate(url ?? "", UriKind.Absolute, out var u) ? u.Query : "");

        private object DouYinGetQrCode()
        {
            var token = NewId();
            var login = new QrLogin { Csrf = Sha("csrf" + token).Substring(0, 32), CsrfDefault = Sha("csrf_default" + token).Substring(0, 32) };
            qrLogins[token] = login;
            byte[] png;
            using (var data = new QRCodeGenerator().CreateQrCode("https://aweme.snssdk.com/magic/page/ejs/qrcode?token=" + token, QRCodeGenerator.ECCLevel.Q))
                png = new PngByteQRCode(data).GetGraphic(4);
            return Api("200", "", new { token, passport_csrf_token = login.Csrf, passport_csrf_token_default = login.CsrfDefault, image = string.Join(",", png) });
        }

        private object DouYinQrCodeCheck(NameValueCollection f)
        {
            var token = QueryOf(f["url"])["token"];
            if (token == null || !qrLogins.TryGetValue(token, out var login)) return Api("404", "二维码已失效");
            if (f["passport_csrf_token"] != login.Csrf || f["passport_csrf_token_default"] != login.CsrfDefault) return Api("403", "csrf 校验失败");
            if (!login.Scanned) return Api("201", "等待扫码");
            login.Ticket = login.Ticket ?? Sha("ticket" + token).Substring(0, 40);
            return Api("200", "扫码成功", new
            {
                url = $"https://open.douyin.com/passport/sso/login/callback/?aid=5460&ticket={login.Ticket}&next=/oauth/user/login/authorize/",
                cookies = new JObject { ["passport_csrf_token"] = login.Csrf, ["ttwid"] = Sha("ttwid" + login.Ticket).Substring(0, 32) }
            });
        }

        private object DouYinQrCodeGetCooke(NameValueCollection f)
        {
            var ticket = QueryOf(f["url"])["ticket"];
            var entry = qrLogins.FirstOrDefault(kv => kv.Value.Ticket != null && kv.Value.Ticket == ticket);
            if (entry.Key == null) return Api("404", "登录凭证无效");
            var cookies = (f["_cookieDic"] ?? "").Split(';').Select(c => c.Split(new[] { '=' }, 2)).Where(c => c.Length == 2).ToDictionary(c => c[0], c => c[1]);
            if (!cookies.TryGetValue("ttwid", out var ttwid) || ttwid != Sha("ttwid" + ticket).Substring(0, 32)) return Api("403", "Cookie 校验失败");
            var session = Sha("session" + entry.Key).Substring(0, 32);
            return Api("200", "登录成功", new { UserCookies = new JObject { ["sessionid"] = session, ["sessionid_ss"] = session, ["uid_tt"] = Sha("uid" + entry.Key).Substring(0, 32), ["passport_csrf_token"] = entry.Value.Csrf } });
        }

        /// <summary>
        /// Any non-empty credential is accepted, and the uid is a hash of the method name and the
        /// credential, so the same credential always gives the same uid. Unlike the real platforms,
        /// nothing checks that the credential belongs to a signed-in account.
        /// </summary>
        private static object AccountInfo(string method, string credential) => Empty(credential)
            ? Api("401", method + "：未携带登录信息")
            : Api("200", "", new { uid = Sha(method + credential).Substring(0, 16) });

        private void UploadVideo(HttpListenerContext context)
        {
            byte[] body;
            using (var ms = new MemoryStream()) { context.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
            object reply = new { status_code = 2, status_msg = "视频为空" };
            if (body.Length > 0)
            {
                var id = NewId();
                videos[id] = body;
                reply = new { status_code = 0, video_id = id, size = body.Length, filename = context.Request.QueryString["filename"] };
            }
            Reply(context, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), "application/json; charset=utf-8");
        }

        private object Publish(string platform, NameValueCollection f)
        {
            if (Empty(f["uid"])) return new { status_code = 8, status_msg = "未登录" };
            if (!videos.ContainsKey(f["video_id"] ?? "")) return new { status_code = 4, status_msg = "视频不存在" };
            var mentions = new JArray();
            var desc = f["text"] ?? "";
            if (!Empty(f["mentions"]))
            {
                var extra = JArray.Parse(f["mentions"]);
                // [-1,"格式错误"]：没有有效的 @ 对象，不带提及发布
                if (extra[0].Type == JTokenType.Integer) extra = new JArray("", "", new JObject());
                foreach (Match m in Regex.Matches((string)extra[1], @"keyword=(\d+)' title='([^']*)'"))
                    mentions.Add(new JObject { ["id"] = m.Groups[1].Value, ["name"] = m.Groups[2].Value });
                desc = (string)extra[0] + desc;
            }
            var id = NewId();
            posts[id] = new Post { Uid = f["uid"], Desc = desc, VideoId = f["video_id"], Mentions = mentions, Form = f };
            return new { status_code = 0, aweme_id = id, link = $"http://127.0.0.1:{Port}/{platform}/video?id={id}" };
        }

        private static void Reply(HttpListenerContext context, byte[] bytes, string contentType)
        {
            context.Response.StatusCode = bytes == null ? 404 : 200;
            context.Response.ContentType = contentType;
            if (bytes != null) context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
