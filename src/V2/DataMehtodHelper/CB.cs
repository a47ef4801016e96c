/*
 * 剪贴板。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.DataMehtodHelper
{
    public static class CB
    {
        /// <summary>
        /// 复制文字到剪贴板，空文字不复制
        /// </summary>
        public static void CopyToClipboard(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }
    }
}
