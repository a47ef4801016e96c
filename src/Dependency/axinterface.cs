/*
 * 网页控件的 ActiveX 接口：只用到 Silent（不弹出脚本错误框）。
 */
namespace TikTokHelper.Dependency
{
    public interface axinterface
    {
        /// <summary>
        /// 静默模式：不显示脚本错误等对话框
        /// </summary>
        bool Silent { get; set; }
    }
}
