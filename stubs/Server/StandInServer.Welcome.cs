// Stand-in server, V1 welcome page part: one article by its number (/api/article/detail, from the article list the
// finance part serves; empty when there is none), the signed-in user's info (/User/GetUserInfo) and keep-online
// (/User/KeepLogOn). Sign-in always refuses, so no machine has a session: both answer "not logged in" for the
// machine id sent.
using System.Collections.Generic;
using System.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private void AddWelcomeRoutes()
        {
            routes["/api/article/detail"] = f =>
            {
                var pages = articles.Where(a => a.id.ToString() == f["id"]).Select(a => new Dictionary<string, object>
                {
                    ["ArticleId "] = a.id.ToString(), ["Title"] = a.title, ["Summary"] = a.summary, ["Pic"] = "", ["Content"] = a.summary, ["CreateDateTime"] = "2026-12-01",
                }).ToList();
                return Ok("", new { total = pages.Count, pages });
            };
            routes["/User/GetUserInfo"] = f => string.IsNullOrEmpty(f["ID"]) ? Fail("缺少机器编号") : new { msg = "未登录", code = 1, data = (object)null };
            routes["/User/KeepLogOn"] = f => string.IsNullOrEmpty(f["ID"]) ? Fail("缺少机器编号") : new { msg = "未登录", code = 1, data = (object)null };
        }
    }
}
