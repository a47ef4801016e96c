/*
 * Maps the JSON key PayStatus to whether the deposit order is paid.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public class DepositOrderCheckRresult
    {
         [JsonProperty("PayStatus")]
        public bool PayStatus { get; set; }
    }
}
