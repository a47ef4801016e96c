/*
 * Holds the login reply deserialized by Newtonsoft.Json, with each property bound by its
 * JsonProperty attribute to a lowercase JSON key rather than to its own name. It has only plain
 * settable properties and no logic, so callers can fill or change it after parsing. Value-type
 * fields fall back to their defaults when a key is absent, while nullable timestamps stay null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    public class AppLoginResponse
    {
        [JsonProperty("username")]
        public string UserName { get; set; }
        [JsonProperty("accesstoken")]
        public string AccessToken { get; set; }
        /// <summary>
        /// This is not nullable, so a reply without this key leaves DateTime.MinValue here rather
        /// than null, and a missing expiry cannot be told apart from a real one.
        /// </summary>
        [JsonProperty("tokenexpiresdatetime")]
        public DateTime TokenExpiresDateTime { get; set; }
        [JsonProperty("headphoto")]
        public string HeadPhoto { get; set; }
        [JsonProperty("nickname")]
        public string NickName { get; set; }
        /// <summary>
        /// Money amounts and points are decimal, which keeps fractional values exact instead of
        /// subject to binary floating-point rounding.
        /// </summary>
        [JsonProperty("availableamount")]
        public decimal AvailableAmount { get; set; }
        [JsonProperty("freezingamount")]
        public decimal FreezingAmount { get; set; }
        
        [JsonProperty("points")]
        public decimal Points { get; set; }
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [JsonProperty("sharekey")]
        public string Sharekey { get; set; }
        /// <summary>
        /// Booleans such as this one default to false when the key is missing.
        /// </summary>
        [JsonProperty("ownproduct")]
        public bool OwnProduct { get; set; }
        [JsonProperty("unionid")]
        public string UnionId { get; set; }       
        [JsonProperty("registertime")]
        public DateTime RegisterTime { get; set; }
        /// <summary>
        /// Each feature's start and end pair is nullable, so null marks a bound the reply did not
        /// supply, distinct from any real date.
        /// </summary>
        [JsonProperty("videohelperstarttime")]
        public DateTime? VideoHelperStartTime { get; set; }
        [JsonProperty("videohelperendtime")]
        public DateTime? VideoHelperEndTime { get; set; }
        [JsonProperty("clipfunstarttime")]
        public DateTime? ClipFunStartTime { get; set; }
        [JsonProperty("clipfunendtime")]
        public DateTime? ClipFunEndTime { get; set; }
        [JsonProperty("clipgreenstarttime")]
        public DateTime? ClipGreenStartTime { get; set; }
        [JsonProperty("clipgreenendtime")]
        public DateTime? ClipGreenEndTime { get; set; }
        [JsonProperty("pushfunstarttime")]
        public DateTime? PushFunStartTime { get; set; }
        [JsonProperty("pushfunendtime")]
        public DateTime? PushFunEndTime { get; set; }
        /// <summary>
        /// These are a plain integer and string with no mapping to named values here, so their
        /// meaning is decided wherever they are read.
        /// </summary>
        [JsonProperty("memberrole")]
        public int MemberRole { get; set; }
        [JsonProperty("permission")]
        public string Permission { get; set; }
        [JsonProperty("douyintuanserviceid")]
        public int DouYinTuanServiceId { get; set; }
        [JsonProperty("recommendcode")]
        public string RecommendCode { get; set; }
        [JsonProperty("recommendcodeexpirationtime")]
        public DateTime? RecommendCodeExpirationTime { get; set; }
        [JsonProperty("waitwithdrawamount")]
        public decimal WaitWithdrawAmount { get; set; }
        [JsonProperty("agentcount")]
        public int AgentCount { get; set; }
        [JsonProperty("distributioncount")]
        public int DistributionCount { get; set; }
        [JsonProperty("totalcommission")]
        public decimal TotalCommission { get; set; }
        [JsonProperty("sign")]
        public string Sign { get; set; }

        [JsonProperty("parentmemberid")]
        public int ParentMemberId { get; set; }

        [JsonProperty("isuseclipmenu")]
        public bool IsUseClipMenu { get; set; }

        [JsonProperty("isbatchpush")]
        public bool IsBatchPush { get; set; }

        /// <summary>
        /// 账号登录（V1）的结果与令牌
        /// </summary>
        public bool success { get; set; }
        public int code { get; set; }
        public string msg { get; set; }
        public string tocken { get; set; }
        [JsonIgnore]
        public string sign { get => Sign; set => Sign = value; }
        /// <summary>
        /// 服务器下发的运行参数
        /// </summary>
        public List<LoginArgument> arguments { get; set; } = new List<LoginArgument>();
        /// <summary>
        /// 登录令牌、令牌密钥与所拥有的权限（授权类型 Id）
        /// </summary>
        public string token { get; set; }
        public string eM2X5pZG { get; set; }
        public List<int> powers { get; set; }
    }

    public class LoginArgument
    {
        public string title { get; set; }
        public string content { get; set; }
    }
}
