// Stand-in for the platform's account and post calls the account pages make, answered from the posts published to
// this server (StandInServer.Platform.cs). Douyin: /douyin/user/info (an account's profile counted from its posts),
// /douyin/aweme/delete and /douyin/aweme/private (only for the account the request's isLogin cookie names, which
// must own the post); lists are newest first (publish is wrapped to note each post's time and order). Back end: /api/aweme_set (the account's posts that are not deleted, public only for status 1),
// /api/aweme_user (all its posts), /api/aweme_exec (keeps the posts chosen for re-publishing), paged by cursor.
// /matrix is the matrix console page: each back-end matrix task is a link whose click hands its push address to the
// program's clientForm.OpenWinPush.
using System;
using System.Collections.Concurrent;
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
        private const int AwemePageSize = 10;
        private readonly ConcurrentDictionary<string, bool> privatePosts = new ConcurrentDictionary<string, bool>();
        private readonly ConcurrentDictionary<string, long> postTimes = new ConcurrentDictionary<string, long>();
        private readonly ConcurrentDictionary<string, long> postOrder = new ConcurrentDictionary<string, long>();
        private long postCount;
        private readonly ConcurrentDictionary<string, JArray> republishSets = new ConcurrentDictionary<string, JArray>();

        private void AddAccountsRoutes()
        {
            // 发布时记下作品的发布时间与先后
            foreach (var platform in new[] { "douyin", "kuaishou" })
            {
                var publish = routes[$"/{platform}/publish"];
                routes[$"/{platform}/publish"] = f =>
                {
                    var reply = publish(f);
                    var id = (string)JObject.FromObject(reply)["aweme_id"];
                    if (id != null)
                    {
                        postTimes[id] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        postOrder[id] = System.Threading.Interlocked.Increment(ref postCount);
                    }
                    return reply;
                };
            }
            rawRoutes["/douyin/user/info"] = c => WithCookie(c, (f, login) =>
            {
                if (Empty(f["uid"])) return new { status_code = 2, status_msg = "缺少账号" };
                if (login != f["uid"]) return new { status_code = 8, status_msg = "登录信息与账号不符" };
                var own = PostsOf(f["uid"]).ToList();
                // The profile is counted from the posts kept here: aweme_count leaves out private
                // posts, follower_count is the number of mentions across the account's posts
                // rather than real followers, and total_favorited is always 0.
                return new
                {
                    status_code = 0,
                    uid = f["uid"],
                    nickname = "用户" + f["uid"],
                    aweme_count = own.Count(p => !privatePosts.ContainsKey(p.Key)),
                    follower_count = own.Sum(p => p.Value.Mentions?.Count ?? 0),
                    total_favorited = 0,
                };
            });
            // 网页版作品列表（V1，按 Cookie 认账号）的删除走它自己的列表；带 isLogin 的是这里发布过的作品
            rawRoutes.TryGetValue("/douyin/aweme/delete", out var webDelete);
            rawRoutes["/douyin/aweme/delete"] = c => { if (c.Request.Cookies["isLogin"] == null && webDelete != null) webDelete(c); else WithCookie(c, (f, login) =>
            {
                var id = f["aweme_id"] ?? "";
                if (!posts.TryGetValue(id, out var post)) return new { status_code = 4, status_msg = "作品不存在", deleted_status = 0 };
                if (Empty(login) || post.Uid != login) return new { status_code = 8, status_msg = "无权操作该作品", deleted_status = 0 };
                posts.TryRemove(id, out _);
                return new { status_code = 0, status_msg = "", deleted_status = 5 };
            }); };
            rawRoutes["/douyin/aweme/private"] = c => WithCookie(c, (f, login) =>
            {
                var ids = JArray.Parse(HttpUtility.UrlDecode(f["aweme_ids"] ?? "[]").Replace("[", "[\"").Replace("]", "\"]").Replace(",", "\",\"").Replace("\"\"", "")).Select(t => (string)t).ToList();
                if (ids.Count == 0 || ids.Any(id => !posts.ContainsKey(id))) return new { status_code = 4, status_msg = "作品不存在" };
                if (Empty(login) || ids.Any(id => posts[id].Uid != login)) return new { status_code = 8, status_msg = "无权操作该作品" };
                foreach (var id in ids)
                {
                    if (f["is_private"] == "true") privatePosts[id] = true;
                    else privatePosts.TryRemove(id, out _);
                }
                return new { status_code = 0, status_msg = "" };
            });
            routes["/api/aweme_set"] = f => AwemePage(f["uid"], f["cursor"], "list",
                PostsOf(f["uid"]).Where(p => f["status"] != "1" || !privatePosts.ContainsKey(p.Key)));
            routes["/api/aweme_user"] = f => AwemePage(f["uid"], f["cursor"], "aweme_list", PostsOf(f["uid"]));
            routes["/api/aweme_exec"] = f =>
            {
                var list = JArray.Parse(f["list"] ?? "[]");
                if (Empty(f["uid"]) || list.Count == 0) return new { code = 400, message = "没有要执行的作品" };
                if (list.Any(a => !posts.TryGetValue((string)a["aweme_id"] ?? "", out var p) || p.Uid != f["uid"])) return new { code = 404, message = "作品不属于该账号" };
                republishSets[f["uid"]] = list;
                return new { code = 200, message = "", data = new { count = list.Count } };
            };
            rawRoutes["/matrix"] = c => Reply(c, Encoding.UTF8.GetBytes("<html><head><title>矩阵管理</title></head><body>矩阵管理 " + HttpUtility.HtmlEncode(c.Request.Url.Query)
                + string.Concat(materialJobs.Select(j => $"<p><a onclick=\"clientForm.OpenWinPush(this.dataset.push)\" data-push=\"http://127.0.0.1:{Port}/client/Douyin/materialDetail?job_id={j.Key}\">{HttpUtility.HtmlEncode(j.Value.Name)}</a></p>"))
                + "</body></html>"), "text/html; charset=utf-8");
        }

        /// <summary>The account's posts, newest first.</summary>
        private IOrderedEnumerable<System.Collections.Generic.KeyValuePair<string, Post>> PostsOf(string uid) =>
            posts.Where(p => !Empty(uid) && p.Value.Uid == uid).OrderByDescending(p => postOrder.TryGetValue(p.Key, out var n) ? n : 0);

        private object AwemePage(string uid, string cursor, string listName, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, Post>> source)
        {
            if (Empty(uid)) return new { code = 400, message = "缺少账号" };
            var all = source.ToList();
            int.TryParse(cursor, out var start);
            // Every listed post has zero statistics and Status "0", and publish_time and
            // create_time both come from the time noted at publish (0 if none), so the two never
            // differ.
            var page = all.Skip(start).Take(AwemePageSize).Select(p => new JObject
            {
                ["aweme_id"] = p.Key,
                ["desc"] = p.Value.Desc,
                ["Status"] = "0",
                ["private_status"] = privatePosts.ContainsKey(p.Key) ? "1" : "0",
                ["publish_time"] = postTimes.TryGetValue(p.Key, out var t) ? t : 0,
                ["create_time"] = postTimes.TryGetValue(p.Key, out var c) ? c : 0,
                ["statistics"] = new JObject { ["play_count"] = 0, ["digg_count"] = 0, ["comment_count"] = 0 },
                ["video"] = new JObject { ["bit_rate"] = new JArray(new JObject { ["play_addr"] = new JObject { ["url_list"] = new JArray($"http://127.0.0.1:{Port}/douyin/video?id={p.Key}") } }) },
            });
            var next = start + AwemePageSize < all.Count ? start + AwemePageSize : 0;
            return new { code = 200, message = "", data = new JObject { ["max_cursor"] = next.ToString(), [listName] = new JArray(page) } };
        }

        /// <summary>Answers a form request as JSON, handing the route the account named by the isLogin cookie.</summary>
        private static void WithCookie(HttpListenerContext context, Func<NameValueCollection, string, object> route)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            form.Add(context.Request.QueryString);
            var login = context.Request.Cookies["isLogin"]?.Value;
            var reply = route(form, login == null ? null : HttpUtility.UrlDecode(login));
            Reply(context, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), "application/json; charset=utf-8");
        }
    }
}
