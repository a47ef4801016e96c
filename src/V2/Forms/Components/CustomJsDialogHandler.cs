/*
 * 网页弹出的 JS 对话框交给浏览器默认处理。
 */
using CefSharp;

namespace TikTokHelper.V2.Forms.Components
{
    /// <summary>
    /// Declares a CefSharp JavaScript dialog handler type with no members of its own.
    /// </summary>
    public class CustomJsDialogHandler : IJsDialogHandler
    {
    }
}
