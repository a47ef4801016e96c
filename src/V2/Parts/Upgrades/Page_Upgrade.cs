/*
 * 主窗口的标签页（内容待补充）。
 */
namespace TikTokHelper.V2.Parts.Upgrades
{
    /// <summary>
    /// Declares no members of its own, so every behaviour comes from BaseControls.
    /// </summary>
    public class Page_Upgrade : BaseControls
    {
    }
}
