/*
 * 客户端界面设置（Global.ClientModel）。
 */
namespace TikTokHelper
{
    public class ClientModel
    {
        /// <summary>
        /// 右下角通知，"0" 为关闭
        /// </summary>
        public string LowerRightCorner { get; set; }
    }
}
