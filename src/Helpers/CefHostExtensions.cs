/*
 * 把本地文件拖到网页的某一点上：先带着文件进入拖放，再移到该点。
 */
using CefSharp;
using System.IO;

namespace TikTokHelper.Helpers
{
    public static class CefHostExtensions
    {
        public static void DragTargetDragOver(this IBrowserHost host, string path, double x, double y, DragOperationsMask mask)
        {
            // The coordinates are truncated to int, so 10.9 becomes 10.
            var mouse = new MouseEvent((int)x, (int)y, CefEventFlags.None);
            var data = DragData.Create();
            data.AddFile(path, Path.GetFileName(path));
            // Enter is sent before Over so the page sees the file arrive before the position is
            // reported. No drop is performed here.
            host.DragTargetDragEnter(data, mouse, mask);
            host.DragTargetDragOver(mouse, mask);
        }
    }
}
