/*
 * 扩展方法：文件流的 MD5、立即重绘控件。
 */
using System.IO;
using System.Windows.Forms;
using TikTokHelper.Common;

namespace TikTokHelper.Win32.ExtensionMethod
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// 文件流内容的 MD5（32 位小写）
        /// </summary>
        public static string GetMD5HashFromFile(this FileStream fs)
        {
            // The hashing is done entirely by MD5X.MD5Stream; this wrapper only makes it callable
            // as fs.GetMD5HashFromFile().
            return MD5X.MD5Stream(fs);
        }

        /// <summary>
        /// 使控件失效并立即重绘
        /// </summary>
        public static void RefreshEx(this Control control)
        {
            control.Invalidate();
            // Invalidate only marks the control as needing paint; Update then paints it
            // synchronously, before this returns, instead of at the next message-loop pass. Call
            // it on the UI thread.
            control.Update();
        }
    }
}
