namespace TikTokHelper.TKSDK
{
    /// <summary>
    /// 任务（队列）状态
    /// </summary>
    public enum JobStates
    {
        /// <summary>
        /// 等待执行
        /// </summary>
        Wait,
        /// <summary>
        /// 执行中
        /// </summary>
        Run,
        /// <summary>
        /// 已停止（或已结束）
        /// </summary>
        Stop
    }
}
