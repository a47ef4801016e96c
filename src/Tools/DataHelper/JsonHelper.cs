/*
 * JSON 序列化。
 */
using Newtonsoft.Json;
using TikTokHelper.Common;

namespace TikTokHelper.Tools.DataHelper
{
    public static partial class JsonHelper
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T Jsonstr2Obj<T>(string json)
        {
            return SerializerHelpers.DeserializeByJson<T>(json);
        }

        /// <summary>
        /// 缩进格式化 JSON 文本
        /// </summary>
        public static string Jsonstr2Formatstr(string json)
        {
            return SerializerHelpers.SerializeToJson(SerializerHelpers.DeserializeByJson(json), Formatting.Indented);
        }
    }
}
