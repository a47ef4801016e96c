/*
 * 界面文字翻译：没有译文表时返回键本身。
 */
namespace TikTokHelper.V2.Helper
{
    public static class Translate
    {
        public static string Get(string key)
        {
            // Every key comes back unchanged, so callers always see the source text.
            return key;
        }
    }
}
