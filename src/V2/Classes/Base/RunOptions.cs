/*
 * 页面运行选项：界面风格（决定已有成品是否重做）、分步任务的名称。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Classes.Base
{
    /// <summary>
    /// 界面风格：agora 时已存在的成品删除后重做，其它风格跳过
    /// </summary>
    public enum UseUIStyle
    {
        agora,
        classic
    }

    /// <summary>
    /// 分步任务
    /// </summary>
    public enum RunOptionsKeysEnum
    {
        Jobs1,
        Jobs2,
        Jobs3,
        Jobs4,
        JobsN
    }

    public static class RunOptionsExtensions
    {
        /// <summary>
        /// 分步任务的名称：页面名_任务
        /// </summary>
        public static string GetTaskCycleKey(this Control control, RunOptionsKeysEnum key)
        {
            // The control's Name is joined with the enum name. For example, a control named page1
            // with Jobs2 gives page1_Jobs2, so controls sharing a Name share keys.
            return $"{control.Name}_{key}";
        }
    }
}
