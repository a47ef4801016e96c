/*
 * 插件编辑窗口：承载模板卡片，观看模板后记下模板视频与模板 JSON 的本地路径。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms
{
    public class PluginEditForm : Form
    {
        /// <summary>
        /// Both paths are plain settable properties without checks; each stays null until a caller
        /// assigns it.
        /// </summary>
        public string TemplateVideoPath { get; set; }

        public string TemplateFilePath { get; set; }

        public PluginEditForm()
        {
            Name = "PluginEditForm";
            Text = "插件编辑";
        }
    }
}
