/*
 * 账号窗体用的取值小工具。
 */
namespace TikTokHelper.V2.Forms.Accounts
{
    /// <summary>
    /// ObjToInt parses obj.ToString(), so null, "3.5" or out-of-range numbers give def:
    /// ObjToInt("3.5", 7) is 7.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 转为整数，不能转换时返回 def
        /// </summary>
        public static int ObjToInt(object obj, int def = 0) => int.TryParse(obj?.ToString(), out var v) ? v : def;
    }
}
