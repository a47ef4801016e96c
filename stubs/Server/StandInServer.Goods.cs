// Stand-in server, goods catalogue part: product categories and paged product lists (/api/goods/category,
// /api/goods/list). A small catalogue is kept as data; lists are filtered by catId (0 = all), by the price range
// when staticsTotal is 9, sorted by sortType (0 newest, 2/3 sales) and paged by pageSize/current.
using System;
using System.Collections.Specialized;
using System.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private static readonly (string id, string name)[] goodsCategories = { ("1", "美妆"), ("2", "食品"), ("3", "数码") };

        private static readonly (int id, int cat, string title, decimal price, int sales)[] goods =
        {
            (11, 1, "保湿面霜", 89m, 520), (12, 1, "口红礼盒", 199m, 310), (13, 1, "洗面奶", 39m, 1500),
            (21, 2, "坚果礼包", 59m, 2300), (22, 2, "牛肉干", 45m, 880),
            (31, 3, "蓝牙耳机", 129m, 760), (32, 3, "充电宝", 79m, 990), (33, 3, "数据线", 15m, 4100),
            (34, 3, "手机支架", 19m, 650), (35, 3, "智能手表", 399m, 210), (36, 3, "键盘", 149m, 330), (37, 3, "鼠标", 69m, 870),
        };

        private void AddGoodsRoutes()
        {
            routes["/api/goods/category"] = f => new { code = 0, msg = "", data = goodsCategories.Select(c => new { CatId = c.id, CatName = c.name }) };
            routes["/api/goods/list"] = GoodsList;
        }

        private static object GoodsList(NameValueCollection f)
        {
            int.TryParse(f["catId"], out var cat);
            int.TryParse(f["sortType"], out var sort);
            decimal.TryParse(f["minPriceDis"], out var min);
            decimal.TryParse(f["maxPriceDis"], out var max);
            var size = int.TryParse(f["pageSize"], out var s) && s > 0 ? s : 10;
            var page = int.TryParse(f["current"], out var p) && p > 0 ? p : 1;
            var found = goods.Where(g => cat == 0 || g.cat == cat)
                .Where(g => f["staticsTotal"] != "9" || (g.price >= min && (max <= 0 || g.price <= max)));
            found = sort == 0 ? found.OrderByDescending(g => g.id) : found.OrderByDescending(g => g.sales);
            var list = found.ToList();
            return new { code = 0, msg = "", data = new { TotalCount = list.Count, Data = list.Skip((page - 1) * size).Take(size).Select(g => new { ID = g.id, CatId = g.cat, Title = g.title, Price = g.price, Sales = g.sales }) } };
        }
    }
}
