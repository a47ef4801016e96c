/*
 * JSON 序列化。
 */
using Newtonsoft.Json;

namespace TikTokHelper.Tools.DataHelper
{
    public static partial class JsonHelper
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
