/*
 * 批处理消息：把每一项的失败原因写入日志控件。
 */
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.TKSDK.UCData
{
    public partial class MsgHelper
    {
        private readonly LogoBox logoBox;

        public MsgHelper(LogoBox logoBox)
        {
            this.logoBox = logoBox;
        }

        /// <summary>
        /// 第 index 项处理失败
        /// </summary>
        public void ErrorDone(int index, string msg)
        {
            logoBox?.WriteLog($"第{index + 1}个：{msg}");
        }
    }
}
