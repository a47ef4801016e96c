/*
 * Defines two nested enums: ErrorCode, the return codes shared across the program, and
 * ResponseDataFormat, the format of response data. Each member carries a Description attribute
 * holding its display text.
 */
using System.ComponentModel;

namespace TikTokHelper.Common
{
    /// <summary>
    /// Members are reached through the class, as in SysEnums.ErrorCode.Success. ErrorCode values
    /// are not contiguous: 0 is success, -1 any other error, 1 to 3 login and warning states, 400
    /// and 401 request and exception errors, 500 no selected item, and eight-digit values for the
    /// WeiXin members. Warning and NotRegister share the same Description text, so that text alone
    /// cannot tell them apart. ResponseDataFormat starts at 1, so default(ResponseDataFormat),
    /// which is 0, matches no named member.
    /// </summary>
    public class SysEnums
    {
        /// <summary>
        /// 通用的返回代码
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// 其他错误
            /// </summary>
            [Description("其他错误")]
            OtherError = -1,
            /// <summary>
            /// 失败
            /// </summary>
            [Description("失败")]
            Failure = -2,
            /// <summary>
            /// 成功
            /// </summary>
            [Description("成功")]
            Success = 0,
            /// <summary>
            /// 未登录
            /// </summary>
            [Description("未登录")]
            NoLogin = 1,
            /// <summary>
            /// 警告
            /// </summary>
            [Description("警告")]
            Warning = 2,
            /// <summary>
            /// 警告
            /// </summary>
            [Description("警告")]
            NotRegister = 3,
            /// <summary>
            /// 请求参数有误
            /// </summary>
            [Description("请求参数有误")]
            ParsError = 400,
            /// <summary>
            /// 程序异常
            /// </summary>
            [Description("程序异常")]
            Exception = 401,
            /// <summary>
            /// 没有选中商品
            /// </summary>
            [Description("请选择商品")]
            NoSelectSku = 500,
            /// <summary>
            /// 对应错误码：45039，OpenId参数值对应的用户账号不是系统号主体账号的粉丝，原因为尚未关注该系统号主体账号。
            /// </summary>
            [Description("接收者未关注公众号")]
            WeiXinNotAttention = 10043004,
            /// <summary>
            /// 账户余额不足
            /// </summary>
            [Description("账户余额不足")]
            WeiXinBalanceNotenough = 11000001,
            /// <summary>
            /// 距离发送名片的时间大于72小时
            /// </summary>
            [Description("回复时间超过限制")]
            WeiXinResponseTimeExceedsLimit = 10045015,
            /// <summary>
            /// 发放个数超出限制
            /// </summary>
            [Description("今日领取红包个数超过微信支付商户平台配置的上限")]
            WeiXinRedPackSendnumLimit = 11000003,
            /// <summary>
            /// 出现这个错误，说明您对同一用户转账操作过于频繁了，请降低转账频率或更换其他用户再进行转账操作即可。
            /// </summary>
            [Description("对同一用户转账操作过于频繁")]
            WeiXinFreqLimit = 11000004,

            /// <summary>
            /// 企业微信提示异常账号
            /// </summary>
            [Description("微信账号异常")]
            WeiXinAccountNoAuth = 11000002,

        }

        /// <summary>
        /// 响应的数据格式
        /// </summary>
        public enum ResponseDataFormat
        {
            /// <summary>
            /// Json
            /// </summary>
            [Description("Json")]
            Json = 1,
            /// <summary>
            /// Xml
            /// </summary>
            [Description("Xml")]
            Xml = 2,
            /// <summary>
            /// Text
            /// </summary>
            [Description("Text")]
            Text = 3,
        }

    }
}
