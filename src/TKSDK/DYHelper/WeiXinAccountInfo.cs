/*
 * Requests WeChat account details from the backend through the weixin_GetAccountInfo call, which
 * sends no parameters. It also offers a helper that gives the current Unix time in milliseconds.
 * The cookies passed to the constructor are kept on the instance.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using TikTokHelper.Helpers;
using Newtonsoft.Json.Linq;
namespace TikTokHelper.TKSDK.DYHelper
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class WeiXinAccountInfo
    {
        /// <summary>
        /// KuaiShouUid
        /// </summary>
        public string KuaiShouUid { get; private set; }
        /// <summary>
        /// 错误信息,正常返回为null
        /// </summary>
        public string ErrorMsg { get; private set; }
        private IDictionary<string, string> _userCookies;
        /// <summary>
        /// 账户信息
        /// </summary>
        /// <param name="userCooikes"></param>
        public WeiXinAccountInfo(IDictionary<string, string> userCooikes)
        {
            _userCookies = userCooikes;
        }

        /// <summary>  
        /// 获取当前的13位时间戳 
        /// </summary>  
        public static long GetCurrentMillisTimeStamp()
        {
            // DateTime.Now is local time, but DateTimeOffset records its offset. The result is
            // therefore the UTC-based count of milliseconds since 1970, which is a 13-digit number
            // for current dates.
            DateTimeOffset now = new DateTimeOffset(DateTime.Now);
            return now.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// 账户信息
        /// </summary>
        /// <returns></returns>
        public bool GetAccountInfo()
        {
            var ret = ApiHelpers.PostToServer(null, "weixin_GetAccountInfo");
            if (ret.Code!="200")
            {
                LogHelper.GetLog4Net().Error(ret.Msg);
                ErrorMsg = ret.Msg;
                return false;
            }
            // Returns true when the reply succeeds; a failure is logged and returns false.
            return true;
        }
    }
}
