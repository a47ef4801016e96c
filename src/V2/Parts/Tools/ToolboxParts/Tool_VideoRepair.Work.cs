/*
 * 字幕添加与提取：批处理每一项的数据、失败消息。
 */
using System.Linq;
using TikTokHelper.TKSDK.UCData;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_VideoRepair
    {
        private MsgHelper _msgHelper;

        /// <summary>
        /// 失败消息写入日志框
        /// </summary>
        private MsgHelper msgHelper
        {
            // Creates the MsgHelper bound to logoBox1 on first access and reuses it afterwards.
            get { return _msgHelper ?? (_msgHelper = new MsgHelper(logoBox1)); }
        }

        /// <summary>
        /// 界面线程：取第 index 个视频的路径和大小，已停止或没有更多视频时返回 false
        /// </summary>
        private bool TemporaryUI_Task(TaskContext value)
        {
            // Returns false once a stop is requested or index reaches files.Count.
            if (this.isStop || value.index >= files.Count)
            {
                return false;
            }
            // ElementAt walks files from the start on every call.
            var file = files.ElementAt(value.index);
            value.Key = file.Key;
            value.Value = file.Value;
            return true;
        }
    }
}
