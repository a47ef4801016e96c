/*
 * 矩阵发布用的服务：头像等静态文件的缓存。
 */
using TikTokHelper.DataBaseAccess;

namespace TikTokHelper.TikTokServices
{
    public static class MacroMatrixService
    {
        public static StaticFileDBAccess StaticFileDBAccess { get; } = new StaticFileDBAccess();
    }
}
