/*
 * 读取模板配置：配置是 [{"key":..,"value":..}] 形式的 JArray，找不到键或配置为空时返回默认值。
 */
using Newtonsoft.Json.Linq;
using System.Linq;

namespace TikTokHelper.V2.Common
{
    public static class TemplateConfigHelper
    {
        public static T GetConfig<T>(JArray config, string key, T dflt = default)
        {
            // Takes the first object whose key string equals key; entries that are not objects are
            // ignored, and a null config gives null.
            var item = config?.OfType<JObject>().FirstOrDefault(o => (string)o["key"] == key);
            // No matching entry, or no value field, yields dflt; otherwise value is converted to
            // T.
            return item?["value"] == null ? dflt : item["value"].ToObject<T>();
        }
    }
}
