/*
 * 定时任务用到的枚举：执行周期、视频链接类型、任务运行状态。
 */
namespace TikTokHelper.Enums
{
    /// <summary>
    /// 任务执行周期：今天、明天、后天、激活日、自定义
    /// </summary>
    public enum TaskCycleType
    {
        TODAY,
        TOMORROW,
        NEXT,
        EVE,
        Cascade
    }

    /// <summary>
    /// 视频链接类型，值与链接类型下拉框的序号一致
    /// </summary>
    public enum VideoLinksType
    {
        //不添加链接
        NoLinks = 0,
        //视频作品链接
        LinkValue = 1,
        //作品ID
        GameID = 2
    }

    /// <summary>
    /// 任务卡片上显示的运行状态
    /// </summary>
    public enum AccQuartzStatus
    {
        未运行,
        运行中
    }
}
