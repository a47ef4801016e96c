/*
 * 右键菜单命令编号（与 CEF 的菜单命令编号一致，DevTools 为自定义编号）。
 */
namespace TikTokHelper.CEF
{
    /// <summary>
    /// Command ids that the browser's context menu handling compares against.
    /// </summary>
    public enum CefSharpMenuOption
    {
        BackCommand = 100,
        CutCommand = 112,
        CopyCommand = 113,
        PasteCommand = 114,
        Print = 131,
        ViewSource = 132,
        DevTools = 26501
    }
}
