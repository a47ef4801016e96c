/*
 * 主窗口的标签页（内容待补充）。
 */
namespace TikTokHelper.V2.Parts.Comments
{
    /// <summary>
    /// Declares no members of its own; all its behavior comes from BaseControls.
    /// </summary>
    public class Page_Comment : BaseControls
    {
    }
}
