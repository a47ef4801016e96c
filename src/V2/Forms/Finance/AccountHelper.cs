/*
 * 账户服务：激活、充值下单、查询订单、刷新账户资料，以及登录时保存的账户数据。
 * 返回 ApiResult（Code 为整数，Success=0；OriginalResult 为返回的数据对象）。
 * 与 Helpers.ApiResult（code 为 ErrorCode 枚举）不是同一种返回，故在本命名空间单独声明。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using TikTokHelper.Tools;

namespace TikTokHelper.V2.Forms.Finance
{
    public class ApiResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int Success = 0;

        public int Code { get; set; }

        public string Msg { get; set; }

        /// <summary>
        /// 返回的数据（字段按接口返回的名称读取）
        /// </summary>
        public dynamic OriginalResult { get; set; }

        internal static ApiResult From(JObject json)
        {
            // A missing code becomes -2, so such a reply never equals Success; msg falls back to
            // Message.
            var result = new ApiResult { Code = json["code"]?.Value<int>() ?? -2, Msg = (string)json["msg"] ?? (string)json["Message"] };
            // Only scalar fields of data are copied, nested objects and arrays become null, and
            // absent data leaves an empty object, so OriginalResult is never null.
            IDictionary<string, object> data = new ExpandoObject();
            if (json["data"] is JObject obj)
            {
                foreach (var p in obj.Properties()) data[p.Name] = (p.Value as JValue)?.Value;
            }
            result.OriginalResult = data;
            return result;
        }
    }

    /// <summary>
    /// Keeps a static cache and thin wrappers that send one request through API.调用接口 and turn the
    /// reply into an ApiResult.
    /// </summary>
    public static class AccountHelper
    {
        /// <summary>
        /// 登录时保存的账户数据，按类型存放
        /// </summary>
        private static readonly ConcurrentDictionary<Type, object> datas = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// 读取账户数据，没有时为新建的空对象
        /// </summary>
        public static T GetData<T>() where T : new()
        {
            // Values are stored under their own type, so the cast holds; a miss returns a new T
            // that is not cached, so edits to it are lost.
            return datas.TryGetValue(typeof(T), out var data) ? (T)data : new T();
        }

        /// <summary>
        /// 用激活码激活账户
        /// </summary>
        public static Task<ApiResult> ActiveAsync(string serialNumber)
        {
            // The blocking request runs on the thread pool; the other wrappers here block the
            // caller.
            return Task.Run(() => ApiResult.From(API.调用接口("/api/account/active", new { serialNumber })));
        }

        /// <summary>
        /// 充值下单：返回订单号、金额和支付二维码（src2）
        /// </summary>
        public static ApiResult DepositAccount(double money, int roleId, int couponId)
        {
            var result = ApiResult.From(API.调用接口("/api/account/deposit", new { money, roleId, couponId }));
            // On success src2 gets a QR image of payUrl and money becomes decimal; a success reply
            // without payUrl throws when read through dynamic.
            if (result.Code == ApiResult.Success)
            {
                result.OriginalResult.src2 = QrHelper.create((string)result.OriginalResult.payUrl);
                result.OriginalResult.money = Convert.ToDecimal(result.OriginalResult.money);
            }
            return result;
        }

        /// <summary>
        /// 查询订单支付状态：state 0 且 msg 为“支付成功”时已支付
        /// </summary>
        public static ApiResult CheckPayOrder(string orderId)
        {
            return ApiResult.From(API.调用接口("/api/account/checkPayOrder", new { orderId }));
        }

        /// <summary>
        /// 从后台重新读取账户资料
        /// </summary>
        public static void UpdateAccoutByApi()
        {
            var json = API.调用接口("/api/account/info", new { });
            // Only a success reply with object data replaces the cache; otherwise the earlier
            // values stay. Missing or non-array roles store an empty list.
            if (json["code"]?.Value<int>() == ApiResult.Success && json["data"] is JObject data)
            {
                datas[typeof(Enitys.AccountInfo)] = data.ToObject<Enitys.AccountInfo>();
                datas[typeof(List<Enitys.AccountRole>)] = (data["roles"] as JArray)?.ToObject<List<Enitys.AccountRole>>() ?? new List<Enitys.AccountRole>();
            }
        }
    }
}
