/*
 * 对象转字典：JSON 文本按 JSON 解析，其他对象按其属性转换。
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TikTokHelper.Common
{
    public class SystemHelpers
    {
        /// <summary>
        /// 对象转字典
        /// </summary>
        public static IDictionary<K, V> ObjectToDictionary<K, V>(object obj)
        {
            if (obj == null) return null;
            // A string is parsed as JSON text as it stands. Any other object is serialized first,
            // so its public properties become the keys. Invalid JSON throws.
            return JsonConvert.DeserializeObject<Dictionary<K, V>>(obj as string ?? JsonConvert.SerializeObject(obj));
        }
    }
}
