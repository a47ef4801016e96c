namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 账户资料
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// 是否允许购买，0 为不允许
        /// </summary>
        public int flag { get; set; }
    }
}
