/*
 * 用户中心接口：应用设置、推荐码与选号、提现账户二维码、余额、提现记录、资金流水、提现。
 * 每个方法以表单提交到后台（Config.AppServerUrl），返回 JSON：code（200 为成功）、message、data。
 */
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Utils
{
    public static partial class ApiService
    {
        private static JObject Post(string path, object args)
        {
            var json = V2.API.调用接口(path, args);
            // 网络错误时 调用接口 给出 code=-1 与 Message
            if (json["message"] == null) json["message"] = json["Message"] ?? "";
            return json;
        }

        /// <summary>
        /// 读取一项应用设置：data.value
        /// </summary>
        public static JObject AppSettings(string key) => Post("/api/app/settings", new { key });

        /// <summary>
        /// 我的推荐码与选号：data.recommend_code、data.nice_number
        /// </summary>
        public static JObject GetUserRecommendInfo() => Post("/api/user/recommendInfo", new { });

        public static JObject ChangeUserNiceNumber(string niceNumber) => Post("/api/user/niceNumber", new { niceNumber });

        public static JObject ChangeUserRecommendCode(string recommendCode) => Post("/api/user/recommendCode", new { recommendCode });

        /// <summary>
        /// 绑定微信提现账户的二维码：data.short_url（图片地址）、data.expire_second、data.ticket
        /// </summary>
        public static JObject GetUserWithDrawWeChatQrCode() => Post("/api/finance/wechatQrCode", new { });

        /// <summary>
        /// 微信提现账户是否已扫码绑定：data.bound
        /// </summary>
        public static JObject CheckWithDrawWeChatScan() => Post("/api/finance/wechatScanState", new { });

        /// <summary>
        /// 账户余额：data.balance
        /// </summary>
        public static JObject GetUserAmountInfo() => Post("/api/finance/amount", new { });

        /// <summary>
        /// 提现记录（分页）：data.records
        /// </summary>
        public static JObject GetWithdrawList(int page, int size) => Post("/api/finance/withdrawList", new { page, size });

        /// <summary>
        /// 资金流水：data.records
        /// </summary>
        public static JObject GetUserFlowList() => Post("/api/finance/flowList", new { });

        /// <summary>
        /// 申请提现
        /// </summary>
        public static JObject ConfirmCashWithdraw(string amount) => Post("/api/finance/withdraw", new { amount });
    }
}
