/*
 * JSON 读写：JSONObject 即可按键链式读写的 JSON 对象（基于 Newtonsoft 的 JObject）。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Tools
{
    public class JSONObject : JObject
    {
        public JSONObject() { }

        public JSONObject(JObject other) : base(other) { }

        /// <summary>
        /// 紧凑的 JSON 文本
        /// </summary>
        public override string ToString()
        {
            return ToString(Formatting.None);
        }
    }

    public static class JSONHelper
    {
        /// <summary>
        /// 解析 JSON 对象文本
        /// </summary>
        public static JSONObject ParseJSONObject(string json)
        {
            return new JSONObject(JObject.Parse(json));
        }

        /// <summary>
        /// 对象转 JSON 文本
        /// </summary>
        public static string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
