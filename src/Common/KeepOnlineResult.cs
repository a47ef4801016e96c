/*
 * Deserialization target for the online-status reply. Newtonsoft.Json maps lowercase JSON keys
 * onto the nickname, the decimal account amounts and the points.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Common
{
    public class KeepOnlineResult
    {
        [JsonProperty("nickname")]
         public string NickName { get; set; }// 昵称
        [JsonProperty("availableamount")]
        public decimal AvailableAmount { get; set; }// 	充值账户可用金额
        [JsonProperty("freezingamount")]
        public decimal FreezingAmount { get; set; }//	充值金额锁定金额
        [JsonProperty("points")]
        public decimal Points { get; set; }// 	团员昨日任务获取的积分
        [JsonProperty("waitwithdrawamount")]
        public decimal WaitWithdrawAmount { get; set; }


    }
}
