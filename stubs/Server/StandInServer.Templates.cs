// Stand-in server, template catalogue part: the back end's template categories and template lists
// (/Home/Index/GetTemplateCategory, /Home/Index/GetTemplateList). A small catalogue is kept as data; lists are
// filtered by the request's category (catid), by op ("1" = user-made only) and paged by page/size.
using System;
using System.Collections.Specialized;
using System.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private static readonly (int id, string name)[] templateCategories = { (2, "官方模板"), (3, "我的模板"), (5, "专属模板"), (7, "节日祝福") };

        private static readonly (int id, int cat, string name, int official)[] templates =
        {
            (101, 2, "开业大吉", 1), (102, 2, "新品上市", 1), (103, 2, "探店打卡", 1),
            (201, 3, "我的旅行", 0), (202, 3, "宝宝成长", 0),
            (501, 5, "门店专属", 1),
            (701, 7, "新年快乐", 1), (702, 7, "中秋团圆", 0),
        };

        private void AddTemplateRoutes()
        {
            routes["/Home/Index/GetTemplateCategory"] = f => new { code = 1, data = templateCategories.Select(c => new { id = c.id, name = c.name }), Message = "" };
            routes["/Home/Index/GetTemplateList"] = TemplateList;
        }

        private static object TemplateList(NameValueCollection f)
        {
            if (!int.TryParse(f["catid"], out var cat) || templateCategories.All(c => c.id != cat))
                return new { code = 0, data = new object[0], Message = $"模板分类不存在：{f["catid"]}" };
            int page = int.TryParse(f["page"], out var p) && p > 0 ? p : 1;
            int size = int.TryParse(f["size"], out var s) && s > 0 ? s : 20;
            var list = templates.Where(t => t.cat == cat && (f["op"] != "1" || t.official == 0)).Skip((page - 1) * size).Take(size)
                .Select(t => new
                {
                    id = t.id,
                    Name = t.name,
                    thumbDesc = $"<p>{t.name}<br/>分类 {cat}</p>",
                    sceneDes = $"{t.id % 10 + 2}个场景",
                    musicDes = "背景音乐",
                    officialType = t.official,
                    Thumb = "http://cover/" + t.id + ".jpg",
                    grade = (t.id % 5).ToString(),
                });
            return new { code = 1, data = list, Message = "" };
        }
    }
}
