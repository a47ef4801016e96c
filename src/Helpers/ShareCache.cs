/*
 * 各页面共用的缓存值（如抖音账号的 tiktok_id、tiktok_mobile），保存在系统配置文件 [ShareCache] 节；没有时为空字符串。
 */
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.Helpers
{
    public static class ShareCache
    {
        public static object Get(string key)
        {
            // Each call constructs a new IniFileHelper and reads the file. The string comes back
            // typed as object, so callers need ToString or a cast.
            return new IniFileHelper(GData.SysConfigPath).IniReadValue("ShareCache", key);
        }
    }
}
