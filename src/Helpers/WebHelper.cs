/*
 * 打开网络视频：在播放窗口中播放阿里云 OSS 上的视频。
 */
using System.Windows.Forms;
using TikTokHelper.V2.Tools;

namespace TikTokHelper.Helpers
{
    public static class WebHelper
    {
        /// <summary>
        /// 打开标题为 title 的窗口播放 url
        /// </summary>
        public static Form AliOssVideoWindow(string title, string url)
        {
            // An 800 by 520 window, centered on screen.
            var form = new Form { Text = title, Width = 800, Height = 520, StartPosition = FormStartPosition.CenterScreen };
            // The url and the form are handed to WMP, and the instance is not kept here. The form
            // is returned so the caller can close or track it.
            new WMP(url, form);
            form.Show();
            return form;
        }
    }
}
