// Stand-in server, regional-life part: the province/city table for the group-buying pickers (/tuan/areas), the
// group-buying portal and merchant pages (/tuan/platform, /tuan/merchant, plain HTML naming what was asked), a model
// file for AI drawing (/ai/model?name=&size= MB, bytes computed from the name, sent with its length so the client can
// show progress), Chinese-to-English prompt translation by a small glossary (/translate/cn2en: known words are
// replaced, everything else is kept), and the service provider's profile with its OSS keys and Aliyun AppKey (service/getInfo, service/update,
// aliyun/oss/auth) and video deletion (service/video/del: the material file of the id the list gave it). The profile is kept in memory as it was last saved.
// Service-provider stores: a POI search made from the keyword (localService/poi/search), the provider's stores kept in
// memory per run (localService/shop/list|add|del); store material: the videos under app/ of the bucket the saved OSS keys
// name (filtered by push/check state, all in state 0), read from the OSS stand-in's folder (shop/files, shop/files/del), and a material check for the profile's mobile
// that marks the files of a check state as checked (sq/updateVideo).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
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
            routes["/service/getInfo"] = f => Ok("", profileFields.Concat(keyFields).Append("Ali_AppKey").ToDictionary(k => k, k => serviceProfile.TryGetValue(k, out var v) ? v : ""));
            routes["/service/update"] = ServiceUpdate;
            routes["/aliyun/oss/auth"] = f => keyFields.Any(k => !serviceProfile.ContainsKey(k))
                ? Fail("请先在服务商设置中填写阿里OSS秘钥")
                : Ok("", keyFields.ToDictionary(k => k, k => serviceProfile[k]));
            // Words outside the glossary stay in Chinese in the result, unlike a translation
            // service. Each known word is padded with spaces, and double spaces are then collapsed
            // in a single pass, so "可爱的猫" gives "cute 的 cat".
            routes["/translate/cn2en"] = f => Ok("", glossary.Aggregate(f["text"] ?? "", (t, w) => t.Replace(w.cn, " " + w.en + " ")).Replace("，", ",").Replace("  ", " ").Trim());
            routes["/localService/poi/search"] = PoiSearch;
            routes["/localService/shop/list"] = ShopList;
            routes["/localService/shop/add"] = ShopAdd;
            routes["/localService/shop/del"] = f => shops.TryRemove(f["bind_id"] ?? "", out _) ? Ok("门店已删除") : Fail("门店不存在");
            routes["/shop/files"] = ShopFiles;
            routes["/shop/files/del"] = ShopFileDel;
            routes["/sq/updateVideo"] = MaterialCheck;
            routes["/service/video/del"] = VideoDel;
        }

        private readonly ConcurrentDictionary<string, Dictionary<string, string>> shops = new ConcurrentDictionary<string, Dictionary<string, string>>();
        private readonly ConcurrentDictionary<string, string> checkedFiles = new ConcurrentDictionary<string, string>();
        private long lastBindId = 1000;
        private readonly ConcurrentDictionary<string, int> materialIds = new ConcurrentDictionary<string, int>();
        private int lastMaterialId;

        private static object PoiSearch(NameValueCollection f)
        {
            var keyword = (f["keyword"] ?? "").Trim();
            if (keyword == "") return Fail("请输入门店关键词");
            // The stores are made up from a hash of the keyword, so one keyword always gives the
            // same three names, ids and city. A real POI search would return existing places.
            var seed = Math.Abs(keyword.Aggregate(17, (h, ch) => h * 31 + ch) % 100000000);
            var area = areas[seed % areas.Length];
            return Ok("", new[] { "总店", "分店", "旗舰店" }.Select((suffix, i) => new
            {
                poi_id = (6600000000000000L + seed * 10L + i).ToString(),
                poi_name = keyword + suffix,
                address = $"{area.cities[0]}{keyword}路{i + 1}号",
                city = area.cities[0]
            }));
        }

        private object ShopList(NameValueCollection f)
        {
            var keyword = (f["keyword"] ?? "").Trim();
            var city = f["cityKey"] ?? "0";
            int.TryParse(f["index"], out var page);
            if (!int.TryParse(f["size"], out var size) || size <= 0) size = 10;
            var found = shops.Values.Where(s => (keyword == "" || s["poi_name"].Contains(keyword) || s["address"].Contains(keyword)) && (city == "0" || s["city"] == city))
                .OrderBy(s => long.Parse(s["bind_id"])).ToList();
            return Ok("", new { total = found.Count, list = found.Skip((Math.Max(1, page) - 1) * size).Take(size) });
        }

        private object ShopAdd(NameValueCollection f)
        {
            if (Empty(f["poi_id"]) || Empty(f["poi_name"])) return Fail("门店信息不完整");
            if (shops.Values.Any(s => s["poi_id"] == f["poi_id"])) return Fail("门店已添加");
            var bindId = Interlocked.Increment(ref lastBindId).ToString();
            shops[bindId] = new Dictionary<string, string> { ["poi_id"] = f["poi_id"], ["poi_name"] = f["poi_name"], ["address"] = f["address"] ?? "", ["city"] = f["city"] ?? "", ["bind_id"] = bindId };
            return Ok("门店已添加", long.Parse(bindId));
        }

        /// <summary>The bucket folder of the OSS stand-in named by the saved keys, or null when no keys are saved.</summary>
        private string MaterialBucket()
        {
            if (!serviceProfile.TryGetValue("AliOSS_EndPoint", out var endpoint) || !serviceProfile.TryGetValue("AliOSS_BucketName", out var bucket)) return null;
            var name = string.Concat(endpoint.Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_'));
            return Path.Combine(Path.GetTempPath(), "oss", name, bucket);
        }

        private IEnumerable<string> MaterialKeys(string bucket)
        {
            var dir = Path.Combine(bucket, "app");
            return Directory.Exists(dir)
                ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(p => p.Substring(bucket.Length + 1).Replace(Path.DirectorySeparatorChar, '/')).OrderBy(k => k)
                : Enumerable.Empty<string>();
        }

        private object ShopFiles(NameValueCollection f)
        {
            var bucket = MaterialBucket();
            if (bucket == null) return Fail("请先在服务商设置中填写阿里OSS秘钥");
            bool Any(string v) => Empty(v) || v == "-1";
            var state = f["state"];
            var checkState = f["checkState"];
            int.TryParse(f["page"], out var page);
            if (!int.TryParse(f["size"], out var size) || size <= 0) size = 20;
            var poiName = shops.Values.Where(s => s["poi_id"] == f["poiId"]).Select(s => s["poi_name"]).FirstOrDefault() ?? "";
            var withCheck = f["withCheck"] == "1";
            // every file keeps push state 0 (低播放) and check state 0 (待检测); the checker's result is added when asked for
            var files = MaterialKeys(bucket).Where(k => (Any(state) || state == "0") && (Any(checkState) || checkState == "0")).Select(k =>
            {
                var info = new FileInfo(Path.Combine(bucket, k.Replace('/', Path.DirectorySeparatorChar)));
                return new
                {
                    Vid = materialIds.GetOrAdd(bucket + "/" + k, _ => Interlocked.Increment(ref lastMaterialId)), FileKey = k, FileName = info.Name, FileSize = info.Length, PoiId = f["poiId"] ?? "", PoiName = poiName,
                    Url = $"https://{Path.GetFileName(bucket)}.{Path.GetFileName(Path.GetDirectoryName(bucket))}/{k}",
                    PushState = "0", CheckState = "0", ServiceCheckState = withCheck && checkedFiles.TryGetValue(bucket + "/" + k, out var c) ? c : "",
                    CreateTime = info.CreationTime.ToString("yyyy-MM-dd HH:mm:ss"), UpdateTime = info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
                };
            }).ToList();
            return Ok("", new { total = files.Count, videoList = files.Skip((Math.Max(1, page) - 1) * size).Take(size) });
        }

        private object ShopFileDel(NameValueCollection f)
        {
            var bucket = MaterialBucket();
            var key = f["fileKey"] ?? "";
            if (bucket == null || !key.StartsWith("app/") || key.Contains("..")) return Fail("素材不存在");
            var path = Path.Combine(bucket, key.Replace('/', Path.DirectorySeparatorChar));
            if (!File.Exists(path)) return Fail("素材不存在");
            File.Delete(path);
            return Ok("素材已删除", key);
        }

        private object VideoDel(NameValueCollection f)
        {
            var path = materialIds.Where(m => f["vid"] == m.Value.ToString()).Select(m => m.Key).FirstOrDefault();
            if (path == null || !File.Exists(path)) return Fail("视频不存在");
            File.Delete(path);
            materialIds.TryRemove(path, out _);
            return Ok("已删除", int.Parse(f["vid"]));
        }

        private object MaterialCheck(NameValueCollection f)
        {
            var bucket = MaterialBucket();
            if (bucket == null || Empty(f["mobile"]) || !serviceProfile.TryGetValue("ServiceMobile", out var mobile) || mobile != f["mobile"]) return Fail("短趣账号不存在");
            // every file is still in check state 0 (待检测); checking it marks it checked
            var keys = f["state"] == "0" ? MaterialKeys(bucket).ToList() : new List<string>();
            foreach (var k in keys) checkedFiles[bucket + "/" + k] = "已检测";
            return Ok("", keys.Count);
        }

        private object ServiceUpdate(NameValueCollection f)
        {
            if (profileFields.Any(k => Empty(f[k]))) return Fail("请填写完整的服务商信息");
            var keys = string.Equals(f["IsUpKey"], "true", StringComparison.OrdinalIgnoreCase);
            if (keys && keyFields.Any(k => Empty(f[k]))) return Fail("请填写完整的阿里OSS秘钥");
            foreach (var k in keys ? profileFields.Concat(keyFields) : profileFields) serviceProfile[k] = f[k];
            if (f["Ali_AppKey"] != null) serviceProfile["Ali_AppKey"] = f["Ali_AppKey"];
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
