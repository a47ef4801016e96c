/*
 * 本地保存的账户信息（登录返回的账户资料与其产品接口配置），由 GData 读写。
 */
using System.Collections.Generic;

namespace TikTokHelper.Enitys.account
{
    public class AccountDto
    {
        public string Mobile { get; set; }

        public List<VolcengineProduct> VolcengineProducts { get; set; }
    }
}
