/*
 * 字符串比较与判空。
 */
using System;

namespace TikTokHelper.Common
{
    public class StringHelpers
    {
        /// <summary>
        /// 不区分大小写比较，null 与空串相等
        /// </summary>
        public static bool IsEquals(string a, string b)
        {
            // Ordinal comparison that ignores case, so IsEquals(null, "") and IsEquals("Ab", "aB")
            // both return true.
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsNullOrWhiteSpace(string str)
        {
            // Text of only spaces, such as "  ", counts as empty.
            return string.IsNullOrWhiteSpace(str);
        }
    }
}
