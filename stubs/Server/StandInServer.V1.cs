// Stand-in server, V1 windows part: the back end's "my recommended Douyin accounts" list (/api/douyin/myRecommend,
// computed from the recommender's code: a few accounts whose ids and start dates follow from the code), a Douyin id's
// nickname (/api/douyin/nickname), the Douyin live page the anchor page opens (/douyin/live: an HTML page of three
// rooms made from their number, each a link calling window.external.GoLiveRoom(room address)), and the Douyin web
// post list of the account whose cookie is sent (/douyin/aweme/post paged by max_cursor, /douyin/aweme/visibility,
// /douyin/aweme/delete): the account is the uid douyin_GetAccountInfo gives for that cookie; its posts are made on
// first use from the uid (15 posts, the first pinned, play counts from the hash) and then changed by the calls.
// Topic search (/douyin/tags/search) answers four topics made from the keyword; the publishing whitelist
// (/api/douyin/postvideoAccounts) lists the uid it is asked about when one is given. Douyin's web QR sign-in
// (/sso/get_qrcode issues a token, its csrf cookie and the QR image /sso/qrcode_image; /sso/scan?token= is the scan;
// /sso/check_qrconnect answers "new" until the scan, then "confirmed" with session cookies made from the token).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private void AddV1Routes()
        {
            routes["/api/douyin/myRecommend"] = MyRecommend;
            routes["/api/douyin/nickname"] = f => string.IsNullOrEmpty(f["douyinId"]) ? "" : "用户" + Sha(f["douyinId"]).Substring(0, 6);
            rawRoutes["/douyin/aweme/post"] = c => AwemeCall(c, AwemePostList);
            rawRoutes["/douyin/aweme/visibility"] = c => AwemeCall(c, AwemeVisibility);
            rawRoutes["/douyin/aweme/delete"] = c => AwemeCall(c, AwemeDelete);
            routes["/douyin/tags/search"] = f => new { status_code = 0, challenge_list = Empty(f["keyword"]) ? new object[0] : new[] { "", "挑战", "日常", "教程" }.Select(s => new { cha_name = f["keyword"] + s, cid = Sha(f["keyword"] + s).Substring(0, 12) }).ToArray() };
            routes["/api/douyin/postvideoAccounts"] = f => Empty(f["uid"]) ? new string[0] : new[] { f["uid"] };
            routes["/sso/get_qrcode/"] = f => SsoQrCode();
            rawRoutes["/sso/qrcode_image"] = c => Reply(c, QrPng("https://www.douyin.com/qr?token=" + c.Request.QueryString["token"]), "image/png");
            routes["/sso/scan"] = f => ssoLogins.ContainsKey(f["token"] ?? "") && (ssoLogins[f["token"]] = true) ? new { status_code = 0 } : (object)new { status_code = 4, status_msg = "二维码不存在" };
            routes["/sso/check_qrconnect/"] = SsoCheck;
            rawRoutes["/douyin/live"] = c => Html(c, "直播推荐", string.Concat(Enumerable.Range(1, 3).Select(i =>
                $"<p><a href=\"#\" onclick=\"window.external.GoLiveRoom('https://live.douyin.com/{Sha("room" + i).Substring(0, 10)}');return false;\">直播间{i}</a></p>")));
        }

        /// <summary>
        /// 推荐码的推荐记录：码的散列决定条数（1-4）、抖音号和开始日期；奇数条没有昵称（由程序另取）
        /// </summary>
        private static object MyRecommend(NameValueCollection f)
        {
            var code = f["code"] ?? "";
            var hash = Sha(code);
            var count = 1 + Convert.ToInt32(hash.Substring(0, 1), 16) % 4;
            return Enumerable.Range(0, count).Select(i =>
            {
                var id = "dy" + Sha(code + i).Substring(0, 8);
                return new { startTime = new DateTime(2024, 1, 1).AddDays(Convert.ToInt32(hash.Substring(2 + i * 2, 2), 16)), nickname = i % 2 == 0 ? "推荐" + (i + 1) : "", douyinId = id };
            }).ToList();
        }
    
        private readonly ConcurrentDictionary<string, bool> ssoLogins = new ConcurrentDictionary<string, bool>();

        private object SsoQrCode()
        {
            var token = NewId();
            ssoLogins[token] = false;
            var csrf = Sha("sso_csrf" + token).Substring(0, 32);
            return new
            {
                data = new { qrcode_index_url = "http://127.0.0.1:" + Port + "/sso/qrcode_image?token=", qrcode = token, token },
                SetCookie = $"passport_csrf_token={csrf}, passport_csrf_token_default={csrf}",
            };
        }

        private object SsoCheck(NameValueCollection f)
        {
            var token = f["token"] ?? "";
            if (!ssoLogins.TryGetValue(token, out var scanned)) return new { data = new { status = "5" }, description = "二维码已失效" };
            if (!scanned) return new { data = new { status = "1" }, description = "等待扫码" };
            return new
            {
                data = new { status = "3", redirect_url = "https://www.douyin.com/" },
                cookies = new Dictionary<string, string> { ["sessionid"] = Sha("session" + token).Substring(0, 32), ["passport_csrf_token"] = f["passport_csrf_token"] ?? "" },
            };
        }

        private static byte[] QrPng(string text)
        {
            using (var data = new QRCoder.QRCodeGenerator().CreateQrCode(text, QRCoder.QRCodeGenerator.ECCLevel.Q))
                return new QRCoder.PngByteQRCode(data).GetGraphic(4);
        }

        private readonly ConcurrentDictionary<string, List<JObject>> awemes = new ConcurrentDictionary<string, List<JObject>>();

        /// <summary>
        /// 带 Cookie 的抖音网页接口：按 Cookie 找到账号的作品，交给 handler（表单与查询合并）
        /// </summary>
        private void AwemeCall(HttpListenerContext context, Func<string, List<JObject>, NameValueCollection, object> handler)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            form.Add(context.Request.QueryString);
            var cookie = context.Request.Headers["Cookie"];
            object reply;
            if (Empty(cookie)) reply = new { status_code = 8, status_msg = "用户未登录" };
            else
            {
                var uid = Sha("douyin_GetAccountInfo" + cookie).Substring(0, 16);
                var list = awemes.GetOrAdd(uid, MakeAwemes);
                lock (list) reply = handler(uid, list, form);
            }
            Reply(context, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), "application/json; charset=utf-8");
        }

        private List<JObject> MakeAwemes(string uid) => Enumerable.Range(0, 15).Select(i =>
        {
            var id = (Convert.ToInt64(Sha(uid + i).Substring(0, 12), 16) % 9000000000000000000L).ToString();
            return new JObject
            {
                ["aweme_id"] = id,
                ["desc"] = "作品" + (i + 1),
                ["create_time"] = 1700000000L + i * 3600,
                ["is_top"] = i == 0 ? 1 : 0,
                ["statistics"] = new JObject { ["play_count"] = Convert.ToInt32(Sha("play" + id).Substring(0, 4), 16), ["comment_count"] = i, ["digg_count"] = i * 3 },
                ["video"] = new JObject
                {
                    ["cover"] = new JObject { ["url_list"] = new JArray("https://p3.douyinpic.com/obj/" + id + ".jpeg") },
                    ["play_addr"] = new JObject { ["url_list"] = new JArray("https://www.douyin.com/aweme/v1/play/?video_id=" + id) },
                },
                ["status"] = new JObject { ["is_delete"] = false, ["is_private"] = false },
            };
        }).ToList();

        /// <summary>
        /// 一页 10 条，max_cursor 为下一页的起点
        /// </summary>
        private static object AwemePostList(string uid, List<JObject> list, NameValueCollection f)
        {
            int.TryParse(f["max_cursor"], out var cursor);
            var page = list.Skip(cursor).Take(10).ToList();
            return new { status_code = 0, aweme_list = page, max_cursor = cursor + page.Count, has_more = cursor + page.Count < list.Count };
        }

        private static object AwemeVisibility(string uid, List<JObject> list, NameValueCollection f)
        {
            var aweme = list.FirstOrDefault(a => (string)a["aweme_id"] == f["aweme_id"]);
            if (aweme == null) return new { status_code = 4, status_msg = "作品不存在" };
            aweme["status"]["is_private"] = f["visibility"] == "3";
            return new { status_code = 0 };
        }

        private static object AwemeDelete(string uid, List<JObject> list, NameValueCollection f)
        {
            if (f["uid"] != uid) return new { status_code = 5, status_msg = "无权删除该作品" };
            return list.RemoveAll(a => (string)a["aweme_id"] == f["aweme_id"]) == 0 ? (object)new { status_code = 4, status_msg = "作品不存在" } : new { status_code = 0 };
        }
    }
}
