/*
 * Requests Kuaishou account details from the backend by posting the stored userinfo string through
 * the kuaishou_GetAccountInfo call. The constructor keeps the cookies, the userinfo and the
 * account Guid, but only userinfo goes into the request.
 */
using System;
using System.Collections.Generic;
using TikTokHelper.Helpers;
namespace TikTokHelper.TKSDK.DYHelper
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class KuaiShouAccountInfo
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
        Guid _AccGuid;
        /// <summary>
        /// 账户信息
        /// </summary>
        /// <param name="userCooikes"></param>
        public KuaiShouAccountInfo(IDictionary<string, string> userCooikes,string userinfo,Guid accGuid)
        {
            _userCookies = userCooikes;
            _userinfo = userinfo;
            _AccGuid = accGuid;
        }
        string _userinfo;
        /// <summary>
        /// 账户信息
        /// </summary>
        /// <returns></returns>
        public bool GetAccountInfo()
        {
            IDictionary<string, string> dic = new SortedDictionary<string, string>();
            // If AopUtils.IsCheckEmpty flags the userinfo, ParseToString drops the pair and the
            // request goes out with an empty body.
            dic.Add("userinfo", _userinfo);
            var ret = ApiHelpers.PostToServer(dic, "kuaishou_GetAccountInfo");
            if (ret.Code!="200")
            {
                LogHelper.GetLog4Net().Error(ret.Msg);
                ErrorMsg = ret.Msg;
                return false;
            }
            // A non-200 reply is logged, stored in ErrorMsg and returns false.
            return true;
        }
    }
}
