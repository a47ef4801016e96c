/*
 * 后台抖音/快手/微信接口的返回：Code 为 "200" 时成功，Msg 为信息，MsgPack 为数据。
 * 与 Helpers.ApiResult（code 为 ErrorCode 枚举）不是同一种返回，故在本命名空间单独声明。
 */
using Newtonsoft.Json.Linq;

namespace TikTokHelper.TKSDK.DYHelper
{
    public class ApiResult
    {
        /// <summary>
        /// 状态码，"200" 为成功
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public JObject MsgPack { get; set; }
    }
}
