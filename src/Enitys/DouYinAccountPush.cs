/*
 * 发布与选号窗口读取的账号字段：多为已有字段的别名（不写入数据文件），
 * 登录状态与标题兼容标记存在本地数据文件里。
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccount
    {
        /// <summary>
        /// 登录状态：0正常 1禁用 2手机号无效 3二步校验 4未登录
        /// </summary>
        public int douyinLoginStatus { get; set; }

        /// <summary>
        /// 标题文件已兼容
        /// </summary>
        public bool ApplicationInitialized { get; set; }

        /// <summary>
        /// Returns the unique id, not the nickname.
        /// </summary>
        [JsonIgnore]
        public string douyinAccountName => DouYinUniqueId;
        /// <summary>
        /// Prefers the platform nickname and falls back to the local AccountNickName when it is
        /// null.
        /// </summary>
        [JsonIgnore]
        public string douyinName => DouYin_Nickname ?? AccountNickName;
        /// <summary>
        /// Read-only view of Video_DefaultDir.
        /// </summary>
        [JsonIgnore]
        public string VideosFolderPath => Video_DefaultDir;

        public string GetLoginStatusName()
        {
            // Any value outside 1 to 4, including 0, shows as normal.
            switch (douyinLoginStatus)
            {
                case 1: return "禁用";
                case 2: return "手机号无效";
                case 3: return "二步校验";
                case 4: return "未登录";
                default: return "正常";
            }
        }
    }

    public partial class DouYinAccountExtend
    {
        /// <summary>
        /// 请求签名：账户 Guid，没有时为抖音号
        /// </summary>
        [JsonIgnore]
        public string sign => AccountGuid ?? DouYinUID;
        /// <summary>
        /// 授权 OpenId；登录添加的账号没有授权，用登录得到的抖音号
        /// </summary>
        [JsonIgnore]
        public string openId => OpenId ?? DouYinUID;
        /// <summary>
        /// 授权凭证；登录添加的账号用登录 Cookie
        /// </summary>
        [JsonIgnore]
        public string accessToken => AccessToken ?? cookie;
    }
}
