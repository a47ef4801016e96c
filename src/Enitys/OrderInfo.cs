namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 订单信息对象
    /// </summary>
    public class OrderInfo
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 订单描述
        /// </summary>
        public string OrderBody { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDateTime { get; set; }
        /// <summary>
        /// 合计总费用(分单位)
        /// </summary>
        public string TotalFee { get; set; }
        /// <summary>
        /// 购买数量
        /// </summary>
        public string TotalNum { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string OrderStatus { get; set; }
        /// <summary>
        /// 订单状态名称
        /// </summary>
        public string OrderStatusName { get; set; }
    }
}
