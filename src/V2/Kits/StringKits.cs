/*
 * 字符串转换。
 */
namespace TikTokHelper.V2.Kits
{
    public static class StringKits
    {
        /// <summary>
        /// 转为整数，不是数字时为 0
        /// </summary>
        public static int GetIntValue(this string value)
        {
            // Null, empty, non-numeric and out-of-range text all give 0. For example, "12" gives
            // 12 and "3000000000" gives 0.
            return int.TryParse(value, out var v) ? v : 0;
        }
    }
}
