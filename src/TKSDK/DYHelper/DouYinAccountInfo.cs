/*
 * Asks the backend for Douyin account details through the douyin_GetAccountInfo call, sending the
 * signed-in cookies; a 200 reply gives DouYinUid, any other reply is logged, kept in ErrorMsg and
 * returns false.
 * The constructor stores the cookies and the account Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Helpers;
using Newtonsoft.Json.Linq;
namespace TikTokHelper.TKSDK.DYHelper
{
    public class DouYinAccountInfo
    {
        /// <summary>
        /// DouYinUid
        /// </summary>
        public string DouYinUid { get; private set; }
        /// <summary>
        /// 错误信息,正常返回为null
        /// </summary>
        public string ErrorMsg { get; private set; }
        private IDictionary<string, string> _userCookies;
        /// <summary>
        /// 账户信息
        /// </summary>
        /// <param name="userCooikes"></param>
        public DouYinAccountInfo(IDictionary<string, string> userCooikes,Guid guid)
        {
            _userCookies = userCooikes;
            this._AccGuid = guid;
        }
        Guid _AccGuid;
        /// <summary>
        /// 账户信息
        /// </summary>
        /// <returns></returns>
        public bool GetAccountInfo()
        {
            var dic = new SortedDictionary<string, string> { { "cookies", string.Join(";", _userCookies.Select(kv => kv.Key + "=" + kv.Value)) } };
            var ret = ApiHelpers.PostToServer(dic, "douyin_GetAccountInfo");
            // The account Guid is added to the reply's MsgPack after the call, before the status
            // code is checked; a failure reply without MsgPack is left as it is.
            ret.MsgPack?.Add("AccountGuid",_AccGuid);
            if (ret.Code!="200")
            {
                this.ErrorMsg = ret.Msg;
                LogHelper.GetLog4Net().Error(ret.Msg);
                return false;
            }
            else
            {
                this.DouYinUid = ret.MsgPack["uid"].ToString();
            }
            // Only a 200 reply reaches here.
            return true;
        }
    }
}
