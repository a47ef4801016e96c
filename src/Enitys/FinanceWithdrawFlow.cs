using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 提现流水
    /// </summary>
    public class FinanceWithdrawFlow
    {
        /// <summary>
        /// 提现单ID
        /// </summary>
        public string WithdrawId { get; set; }
        /// <summary>
        /// 钱款流入账户类型
        /// </summary>
        public int WithdrawPayType { get; set; }
        /// <summary>
        /// 钱款流入账户类型中文
        /// </summary>
        public string WithdrawPayTypeName { get; set; }
        /// <summary>
        /// 发给第三方的单号
        /// </summary>
        public string OuterTradeId { get; set; }
        /// <summary>
        /// 流入账户编码
        /// </summary>
        public string ToAccountCode { get; set; }
        /// <summary>
        /// 流入账户名
        /// </summary>
        public string ToAccountCodeName { get; set; }
        /// <summary>
        /// 流入账户ID
        /// </summary>
        public string ToAccountId { get; set; }
        /// <summary>
        /// 流入账户名
        /// </summary>
        public string ToAccountName { get; set; }
        /// <summary>
        /// 扣费单ID
        /// </summary>
        public string BuckleFlowId { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 收款主体
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int WithdrawStatus { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string WithdrawStatusComment { get; set; }
        /// <summary>
        /// 成功提现时间
        /// </summary>
        public DateTime? SuccessDateTime { get; set; }
        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime CreateDateTime { get; set; }
    }
}
