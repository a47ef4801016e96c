/*
 * Carries a payout bank account and a generated share-code response as plain data, with no
 * validation or conversion on assignment.
 */
using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// BankAccountResult 实体类
    /// </summary>
    public class BankAccountResult
    {
        #region Model
        private int _id;
        /// <summary>
        /// The bank name and the holder's name start as null when they are unset.
        /// </summary>
        private string _bankname;
        /// <summary>
        /// The card number is a string, so leading zeros and long digit runs survive unchanged
        /// where a numeric type would lose them.
        /// </summary>
        private string _toaccountid;
        private string _toaccountname;
        /// <summary>
        /// ID defaults to 0, and its setter accepts any value, including negatives.
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            set { _bankname = value; }
            get { return _bankname; }
        }
        /// <summary>
        /// 收款人银行卡号
        /// </summary>
        public string ToAccountId
        {
            set { _toaccountid = value; }
            get { return _toaccountid; }
        }
        /// <summary>
        /// 收款人姓名
        /// </summary>
        public string ToAccountName
        {
            set { _toaccountname = value; }
            get { return _toaccountname; }
        }
        #endregion Model
    }

    /// <summary>
    /// 生成分享码响应对象
    /// </summary>
    public class CreatRecommendCodeResponse
    {
        /// <summary>
        /// 分享码
        /// </summary>
        public string RecommendCode { get; set; }
        /// <summary>
        /// 分享码到期时间
        /// </summary>
        public DateTime RecommendCodeExpirationTime { get; set; }
    }
}
