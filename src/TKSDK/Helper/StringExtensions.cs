/*
 * 字符串转换扩展。
 */
namespace TKSDK.Helper
{
    public static class StringExtensions
    {
        /// <summary>
        /// 转为整数，不是整数时返回 defaultValue
        /// </summary>
        public static int ToInt(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
