/*
 * 程序的皮肤管理器，即 MaterialSkin 共享的 MaterialSkinManager。
 */
using MaterialSkin;

namespace TikTokHelper.Tools
{
    public static class SkinManager
    {
        public static MaterialSkinManager Instance => MaterialSkinManager.Instance;
    }
}
