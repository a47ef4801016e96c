// Stand-in server, V1 windows part: the back end's "my recommended Douyin accounts" list (/api/douyin/myRecommend,
// computed from the recommender's code: a few accounts whose ids and start dates follow from the code), a Douyin id's
// nickname (/api/douyin/nickname), and the Douyin live page the anchor page opens (/douyin/live).
using System;
using System.Collections.Specialized;
using System.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private void AddV1Routes()
        {
            routes["/api/douyin/myRecommend"] = MyRecommend;
            routes["/api/douyin/nickname"] = f => string.IsNullOrEmpty(f["douyinId"]) ? "" : "用户" + Sha(f["douyinId"]).Substring(0, 6);
            routes["/douyin/live"] = f => new { status_code = 0, room = f["room"] ?? "", rooms = Enumerable.Range(1, 3).Select(i => "https://live.douyin.com/" + Sha("room" + i).Substring(0, 10)) };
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
    }
}
