/*
 * 列表分组：按每组个数切分，个数不大于 0 时整个列表为一组。
 */
using System.Collections.Generic;
using System.Linq;

namespace TikTokHelper.V2.Utils
{
    public static class CollectionUtils
    {
        public static List<List<T>> ListSplit<T>(List<T> list, int size)
        {
            var result = new List<List<T>>();
            // A null or empty list gives an empty result, never null.
            if (list == null || list.Count == 0) return result;
            if (size <= 0)
            {
                // Copied, so changing the group does not change the input list.
                result.Add(list.ToList());
                return result;
            }
            // Consecutive chunks of size items, with a possibly shorter last one. Example: 7 items
            // with size 3 give groups of 3, 3 and 1.
            for (var i = 0; i < list.Count; i += size)
            {
                result.Add(list.Skip(i).Take(size).ToList());
            }
            return result;
        }
    }
}
