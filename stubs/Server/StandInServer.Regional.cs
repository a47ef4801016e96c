// Stand-in server, regional-life part: the province/city table for the group-buying pickers (/tuan/areas), the
// group-buying portal and merchant pages (/tuan/platform, /tuan/merchant, plain HTML naming what was asked), a model
// file for AI drawing (/ai/model?name=&size= MB, bytes computed from the name, sent with its length so the client can
// show progress), Chinese-to-English prompt translation by a small glossary (/translate/cn2en: known words are
// replaced, everything else is kept), and the service provider's profile with its OSS keys (service/getInfo, service/update,
// aliyun/oss/auth) and video deletion (service/video/del). The profile is kept in memory as it was last saved.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;

namespace StandInServer
{
    public partial class Server
    {
        private static readonly (string id, string name, string[] cities)[] areas =
        {
            ("110000", "北京市", new[] { "北京市" }),
            ("310000", "上海市", new[] { "上海市" }),
            ("330000", "浙江省", new[] { "杭州市", "宁波市", "温州市" }),
            ("440000", "广东省", new[] { "广州市", "深圳市", "珠海市", "佛山市" }),
        };

        private static readonly (string cn, string en)[] glossary =
        {
            ("女孩", "girl"), ("男孩", "boy"), ("猫", "cat"), ("狗", "dog"), ("山", "mountain"), ("海", "sea"), ("天空", "sky"),
            ("花", "flower"), ("树", "tree"), ("城市", "city"), ("夜晚", "night"), ("日落", "sunset"), ("雪", "snow"), ("雨", "rain"),
            ("红色", "red"), ("蓝色", "blue"), ("绿色", "green"), ("可爱", "cute"), ("美丽", "beautiful"), ("高清", "high resolution"),
        };

        private static readonly string[] profileFields = { "ServiceMobile", "ServiceTrueName", "ServiceProviderTitle" };
        private static readonly string[] keyFields = { "AliOSS_AccessKeyId", "AliOSS_RoleArn", "AliOSS_EndPoint", "AliOSS_BucketName", "AliOSS_AccessKeySecret" };
        private readonly ConcurrentDictionary<string, string> serviceProfile = new ConcurrentDictionary<string, string>();

        private void AddRegionalRoutes()
        {
            routes["/tuan/areas"] = f => new
            {
                Province = areas.Select(a => new { AreaName = a.name, AreaId = a.id }),
                Citys = areas.SelectMany(a => a.cities.Select((c, i) => new { AreaName = c, ParentId = a.id, AreaId = (int.Parse(a.id) + 100 * (i + 1)).ToString() }))
            };
            rawRoutes["/tuan/platform"] = c => Html(c, "团购平台", "团购平台首页");
            rawRoutes["/tuan/merchant"] = c => Html(c, "团购商家后台", "团购商家后台");
            rawRoutes["/ai/model"] = ModelFile;
            routes["/service/getInfo"] = f => Ok("", profileFields.Concat(keyFields).ToDictionary(k => k, k => serviceProfile.TryGetValue(k, out var v) ? v : ""));
            routes["/service/update"] = ServiceUpdate;
            routes["/aliyun/oss/auth"] = f => keyFields.Any(k => !serviceProfile.ContainsKey(k))
                ? Fail("请先在服务商设置中填写阿里OSS秘钥")
                : Ok("", keyFields.ToDictionary(k => k, k => serviceProfile[k]));
            routes["/translate/cn2en"] = f => Ok("", glossary.Aggregate(f["text"] ?? "", (t, w) => t.Replace(w.cn, " " + w.en + " ")).Replace("，", ",").Replace("  ", " ").Trim());
            routes["/service/video/del"] = f => int.TryParse(f["vid"], out var vid) && vid > 0 ? Ok("已删除", vid) : Fail("视频不存在");
        }

        private object ServiceUpdate(NameValueCollection f)
        {
            if (profileFields.Any(k => Empty(f[k]))) return Fail("请填写完整的服务商信息");
            var keys = string.Equals(f["IsUpKey"], "true", StringComparison.OrdinalIgnoreCase);
            if (keys && keyFields.Any(k => Empty(f[k]))) return Fail("请填写完整的阿里OSS秘钥");
            foreach (var k in keys ? profileFields.Concat(keyFields) : profileFields) serviceProfile[k] = f[k];
            return Ok("服务商信息已更新");
        }

        private static void Html(HttpListenerContext c, string title, string body)
        {
            var bytes = Encoding.UTF8.GetBytes($"<html><head><title>{title}</title></head><body>{body} {WebUtility.HtmlEncode(c.Request.Url.Query)}</body></html>");
            c.Response.ContentType = "text/html; charset=utf-8";
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }

        private static void ModelFile(HttpListenerContext c)
        {
            var name = c.Request.QueryString["name"] ?? "";
            if (!double.TryParse(c.Request.QueryString["size"], out var mb) || mb <= 0 || mb > 64 || name == "")
            {
                c.Response.StatusCode = 404;
                c.Response.Close();
                return;
            }
            var length = (long)(mb * 1024 * 1024);
            var seed = name.Aggregate(17, (h, ch) => h * 31 + ch);
            var chunk = new byte[64 * 1024];
            new Random(seed).NextBytes(chunk);
            c.Response.ContentType = "application/octet-stream";
            c.Response.ContentLength64 = length;
            for (long sent = 0; sent < length; sent += chunk.Length)
                c.Response.OutputStream.Write(chunk, 0, (int)Math.Min(chunk.Length, length - sent));
            c.Response.Close();
        }
    }
}
