/*
 * 进程内缓存：按键保存对象，到期（秒）后视为不存在。
 */
using System;
using System.Collections.Concurrent;

namespace TikTokHelper.Helpers
{
    public static class CacheHelper
    {
        /// <summary>
        /// Each entry holds the value and its absolute expiry time. Expired entries are not
        /// removed, only ignored by Get.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Tuple<object, DateTime>> cache = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

        /// <summary>
        /// 取缓存；不存在或已过期时为 default(T)
        /// </summary>
        public static T Get<T>(string key)
        {
            // Returns the value only if it is present, unexpired and of type T. A stored null or a
            // value of another type also gives default(T).
            if (cache.TryGetValue(key, out var item) && item.Item2 > DateTime.Now && item.Item1 is T value)
            {
                return value;
            }
            return default(T);
        }

        /// <summary>
        /// 存缓存，seconds 秒后过期
        /// </summary>
        public static void Set(string key, object value, int seconds)
        {
            // Replaces any existing entry. Seconds of 0 or less gives an entry that Get treats as
            // already expired.
            cache[key] = Tuple.Create(value, DateTime.Now.AddSeconds(seconds));
        }
    }
}
