/*
 * 把文本转义为 JSON 字符串字面量的内容（不含两端引号）。
 */
using Newtonsoft.Json;

namespace TikTokHelper.Common
{
    public class Encrypted
    {
        /// <summary>
        /// JSON 转义
        /// </summary>
        public static string ToJson(string str)
        {
            var quoted = JsonConvert.ToString(str ?? "");
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
