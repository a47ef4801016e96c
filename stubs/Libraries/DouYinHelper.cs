// Stand-in for DouYinHelper (the sibling project that publishes videos on Douyin and Kuaishou), which is not in this
// repository. Only the members the program calls. It uploads the first video (by name) of the folder to the platform
// named in config.ini [Platform] DouYinUrl / KuaiShouUrl (the stand-in server), publishes it with the given text,
// mentions and place, and hands back the link of the published video.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DouYinHelper
{
    public static class DouYinVideoHelper
    {
        private static readonly string[] videoExtensions = { ".mp4", ".mov", ".avi", ".flv", ".mkv", ".wmv" };

        public static bool DouYinUpload(string uid, string defaultDir, string ideaDir, string nickname, int anchorType, string videoLink, string poiId, string poiName, string textTag, string challengeId, string mentionsJson, out string msg)
        {
            return Upload(PlatformUrl("DouYinUrl"), uid, defaultDir, new NameValueCollection
            {
                ["nickname"] = nickname, ["anchor_type"] = anchorType.ToString(), ["anchor_link"] = videoLink ?? "",
                ["poi_id"] = poiId ?? "", ["poi_name"] = poiName ?? "", ["text"] = textTag ?? "",
                ["challenge_id"] = challengeId ?? "", ["mentions"] = mentionsJson ?? ""
            }, out msg);
        }

        public static bool KuaiShouUpload(string uid, string dir, string nickname, out string msg)
        {
            return Upload(PlatformUrl("KuaiShouUrl"), uid, dir, new NameValueCollection { ["nickname"] = nickname }, out msg);
        }

        private static bool Upload(string platform, string uid, string dir, NameValueCollection post, out string msg)
        {
            var video = Directory.Exists(dir ?? "") ? Directory.GetFiles(dir).Where(f => videoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
            if (video == null)
            {
                msg = "文件夹中没有视频：" + dir;
                return false;
            }
            try
            {
                using (var client = new WebClient())
                {
                    var reply = Encoding.UTF8.GetString(client.UploadData($"{platform}/upload?uid={Uri.EscapeDataString(uid ?? "")}&filename={Uri.EscapeDataString(Path.GetFileName(video))}", File.ReadAllBytes(video)));
                    if (Field(reply, "status_code") != "0")
                    {
                        msg = Field(reply, "status_msg");
                        return false;
                    }
                    post["uid"] = uid ?? "";
                    post["video_id"] = Field(reply, "video_id");
                    reply = Encoding.UTF8.GetString(client.UploadValues(platform + "/publish", post));
                    var ok = Field(reply, "status_code") == "0";
                    msg = ok ? Field(reply, "link") : Field(reply, "status_msg");
                    return ok;
                }
            }
            catch (WebException e)
            {
                msg = e.Message;
                return false;
            }
        }

        private static string Field(string json, string name)
        {
            var m = Regex.Match(json, "\"" + name + "\":(?:\"((?:[^\"\\\\]|\\\\.)*)\"|(-?\\d+))");
            return m.Success ? (m.Groups[1].Success ? Regex.Unescape(m.Groups[1].Value) : m.Groups[2].Value) : null;
        }

        private static string PlatformUrl(string key)
        {
            var ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var line = File.Exists(ini) ? File.ReadAllLines(ini).Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase)) : null;
            return line?.Substring(key.Length + 1).Trim().TrimEnd('/') ?? throw new InvalidOperationException("config.ini 缺少 [Platform] " + key);
        }
    }
}
