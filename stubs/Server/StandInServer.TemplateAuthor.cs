// Stand-in for the template service's author application (xmpService.ShareCreator / ShareCreatorV1): checks the mobile,
// stores each submission, answers 7 (header picture needed) until a submission with ext "header" arrives for that mobile,
// then 0, with a submission id computed from mobile and ext.
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace StandInServer
{
    public partial class Server
    {
        private readonly ConcurrentDictionary<string, string> shareCreators = new ConcurrentDictionary<string, string>();

        private void AddTemplateAuthorRoutes()
        {
            routes["/xmp/shareCreator"] = f => ShareCreator(f, false);
            routes["/xmp/shareCreatorV1"] = f => ShareCreator(f, true);
        }

        private object ShareCreator(NameValueCollection f, bool v1)
        {
            var mobile = f["mobile"] ?? "";
            if (!Regex.IsMatch(mobile, @"^1\d{10}$")) return new { IsSuccess = false, Data = -1, Message = "手机号格式不正确" };
            var ext = f["ext"] ?? "";
            if (v1 && ext != "header") return new { IsSuccess = false, Data = -1, Message = "请先上传头像" };
            shareCreators.TryGetValue(mobile, out var before);
            shareCreators[mobile] = before == "header" ? before : ext;
            var id = "A" + ((uint)(mobile + "|" + ext).GetHashCode()).ToString("x8");
            return new { IsSuccess = true, Data = ext == "header" || before == "header" ? 0 : 7, Id = id, Message = "" };
        }
    }
}
