/*
 * 批处理取数据：按序号取出要合成的一行文字。
 */
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_AliTTS
    {
        /// <summary>
        /// 第 index 行文字填入 Key，已取完或已停止时返回 false
        /// </summary>
        private bool TemporaryUI_Task(TaskContext value)
        {
            // Stops handing out lines once a stop is requested or index passes the last line; with
            // 3 lines, index 3 returns false.
            if (isStop || value.index >= fileTxt.Length)
            {
                return false;
            }
            // Key receives the text line at position index.
            value.Key = fileTxt[value.index];
            return true;
        }
    }
}
