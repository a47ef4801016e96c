namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 账号信息
    /// </summary>
    public class AccountRole
    {
        /// <summary>
        /// 账号信息
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// 账号信息Key
        /// </summary>
        public string RoleKey { get; set; }

        /// <summary>
        /// 账号名称
        /// </summary>
        public string RoleName { get; set; }

        /// <summary>
        /// 账号描述
        /// </summary>
        public string RoleDesc { get; set; }

        /// <summary>
        /// 账号主播报价，升级所需的价格
        /// </summary>
        public decimal UpgradePrice { get; set; }

        /// <summary>
        /// 账号升级所需要的时长单位
        /// </summary>
        public int UpgradeTimeUnit { get; set; }

        /// <summary>
        /// 是否已激活，1 为已激活
        /// </summary>
        public int flag { get; set; }
    }
}
