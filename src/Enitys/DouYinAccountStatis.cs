namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 抖音账户统计信息对象类
    /// </summary>
    public class DouYinAccountStatis
    {
        /// <summary>
        /// 账号数量
        /// </summary>
        public string AccountCount { get; set; }
        /// <summary>
        /// 视频数量
        /// </summary>
        public string AwemeCount { get; set; }
        /// <summary>
        /// 粉丝数量
        /// </summary>
        public string FansCount { get; set; }
        /// <summary>
        /// 弃用数量
        /// </summary>
        public string GiveUpCount { get; set; }
        /// <summary>
        /// 任务数量
        /// </summary>
        public string TaskCount { get; set; }
        /// <summary>
        /// 任务执行数量
        /// </summary>
        public string TaskExecCount { get; set; }
        /// <summary>
        /// 视频上传数量
        /// </summary>
        public string VideoUploadCount { get; set; }
    }
}
