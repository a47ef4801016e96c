/*
 * 接口参数工具。
 */
namespace TikTokHelper.Helpers
{
    public static class AopUtils
    {
        /// <summary>
        /// 是否为空（null 或空字符串）
        /// </summary>
        public static bool IsCheckEmpty(string value)
        {
            // A whitespace-only string such as " " counts as not empty, because IsNullOrEmpty does
            // not trim.
            return string.IsNullOrEmpty(value);
        }
    }
}
