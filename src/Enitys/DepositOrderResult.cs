/*
 * Maps the JSON keys OrderId and Amount onto a newly created top-up order.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public class DepositOrderResult
    {
         [JsonProperty("OrderId")]
        public string OrderId { get; set; }


        [JsonProperty("Amount")]
        public decimal Amount { get; set; }
    }
}
