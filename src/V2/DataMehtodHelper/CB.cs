/*
 * 剪贴板
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.DataMehtodHelper
{
    public static class CB
    {
        /// <summary>
        /// 复制文字到剪贴板，剪贴板不可用时忽略
        /// </summary>
        public static void CopyToClipboard(string text)
        {
            // Null or empty text returns early, so the clipboard keeps whatever it already held.
            if (string.IsNullOrEmpty(text)) return;
            try
            {
                Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
                // Any exception from the clipboard call is logged through ErrorWithNoWrite and
                // swallowed, so the caller gets no sign that the copy failed.
                AppLogHelper.ErrorWithNoWrite("复制到剪贴板失败：" + ex.Message);
            }
        }
    }
}
