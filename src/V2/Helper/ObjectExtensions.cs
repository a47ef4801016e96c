/*
 * Adds an IsNotNull extension callable on any value. Non-nullable value types always give true.
 */
namespace TikTokHelper.V2.Helper
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// 对象不为 null
        /// </summary>
        public static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}
