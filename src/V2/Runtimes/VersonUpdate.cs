/*
 * 向后台取发布服务令牌。
 */
using System;
using System.Collections.Specialized;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Runtimes
{
    public static class VersonUpdate
    {
        /// <summary>
        /// 后台返回成功时保存令牌，失败时令牌保持为空
        /// </summary>
        public static void GetBaseandService()
        {
            // Posts an empty form. On failure, whatever token was stored before is left as it was.
            // On success, Data is stored as text.
            var result = API_Helper.Post("/api/user/service", new NameValueCollection());
            if (result.Success)
            {
                TaskInfoUtils.DuiuaToken = Convert.ToString(result.Data);
            }
        }
    }
}
