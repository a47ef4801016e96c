/*
 * 快手账号的小图标行：与抖音小图标行相同。
 */
namespace TikTokHelper.V2.Parts.DouYin
{
    public class KSAccountSmallListTemplate : AccountSmallListTemplate
    {
    }
}
