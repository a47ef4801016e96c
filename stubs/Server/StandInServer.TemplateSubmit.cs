// Stand-in for the template service's submit call: checks the template name and scene list and answers a template id
// computed from the name and duration.
using System;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private object TemplateSubmit(NameValueCollection f)
        {
            if (Empty(f["templateName"])) return new { code = 0, data = (object)null, Message = "模板名称不能为空" };
            JArray scenes;
            try { scenes = JArray.Parse(f["scenes"] ?? ""); } catch { return new { code = 0, data = (object)null, Message = "场景数据格式不正确" }; }
            if (!double.TryParse(f["duration"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var duration) || duration <= 0)
                return new { code = 0, data = (object)null, Message = "模板视频无效" };
            var id = "T" + ((uint)(f["templateName"] + "|" + f["duration"]).GetHashCode()).ToString("x8");
            return new { code = 1, data = new { templateId = id, scenes = scenes.Count, duration }, Message = "" };
        }
    }
}
