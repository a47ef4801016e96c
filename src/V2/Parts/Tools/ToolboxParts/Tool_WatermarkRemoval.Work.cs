/*
 * 批处理取数据：按序号取出要处理的视频（路径、大小）。
 */
using System.Linq;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_WatermarkRemoval
    {
        /// <summary>
        /// 第 index 个视频填入 Key（路径）和 Value（大小），已取完或已停止时返回 false
        /// </summary>
        private bool TemporaryUI_Task(TaskContext value)
        {
            // Stopping ends the batch even when files remain; with 3 files, index 0 to 2 succeed
            // and index 3 returns false, which marks the end.
            if (isStop || value.index >= files.Count)
            {
                return false;
            }
            // Key and Value come from the same entry, so a video's path and size stay paired.
            var file = files.ElementAt(value.index);
            value.Key = file.Key;
            value.Value = file.Value;
            return true;
        }
    }
}
