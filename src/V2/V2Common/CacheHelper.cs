/*
 * 进程内缓存：按键保存和读取对象（批量合成的计数等）。
 */
using System.Collections.Concurrent;

namespace TikTokHelper.V2.V2Common
{
    public static class CacheHelper
    {
        /// <summary>
        /// Shared by the whole process and safe for concurrent callers. A null key makes
        /// ConcurrentDictionary throw.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> cache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// 保存 key 的值
        /// </summary>
        public static void SetCache(string key, object value)
        {
            // Overwrites any earlier value for the same key.
            cache[key] = value;
        }

        /// <summary>
        /// 读取 key 的值，没有时返回 null
        /// </summary>
        public static object GetCache(string key)
        {
            // A missing key and a stored null both read back as null.
            return cache.TryGetValue(key, out var value) ? value : null;
        }
    }
}
