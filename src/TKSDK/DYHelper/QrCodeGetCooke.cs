/*
 * After a successful scan, exchanges the next URL and its cookies for the user's session cookies
 * through the backend. The constructor takes the values that QrCodeCheck produced. GetUserCookies
 * sends them and, on a 200 reply, fills UserCookies, which the account-info classes accept as
 * constructor input.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using TikTokHelper.Helpers;
using Newtonsoft.Json.Linq;
namespace TikTokHelper.TKSDK.DYHelper
{
    /// <summary>
    /// 扫码成功后获取用户Cookies
    /// </summary>
    public class QrCodeGetCooke
    {
        /// <summary>
        /// 可用参数
        /// </summary>
        IDictionary<string, string> _cookieDic;
        string _url;
        /// <summary>
        /// 扫码成功后获取用户Cookies，构造
        /// </summary>
        /// <param name="url"></param>
        /// <param name="cookieDic"></param>
        public QrCodeGetCooke(string url, IDictionary<string, string> cookieDic)
        {
            _url = url;
            _cookieDic = cookieDic;
        }
        /// <summary>
        /// 用户Cookies
        /// </summary>
        public IDictionary<string, string> UserCookies { get; private set; }
        /// <summary>
        /// 扫码成功后获取cookies
        /// </summary>
        /// <returns></returns>
        public bool GetUserCookies()
        {
            IDictionary<string, string> dic = new SortedDictionary<string, string>();
            dic.Add("url", _url);
            // The cookies are flattened into one string in the dictionary's enumeration order. For
            // example, {a:1, b:2} becomes "a=1;b=2", which is sent under the key _cookieDic.
            dic.Add("_cookieDic", string.Join(";", _cookieDic.Select(kv => kv.Key + "=" + kv.Value)));
            var ret = ApiHelpers.PostToServer(dic, "douyin_QrCodeGetCooke");
            if (ret.Code!="200")
            {
                LogHelper.GetLog4Net().Error(ret.Msg);
            }
            else
            {
                this.UserCookies = new Dictionary<string, string>();
                // UserCookies is rebuilt from the reply's UserCookies object only on success, and
                // each value is stored as a string.
                var userCookies = ret.MsgPack["UserCookies"] as IEnumerable<KeyValuePair<string, JToken>>;
                foreach (var kv in userCookies)
                {
                    this.UserCookies.Add(kv.Key, kv.Value.ToString());
                }
                return true;
            }
            // On failure the error is logged and false is returned. UserCookies keeps its earlier
            // value, which is null if it was never filled.
            return false;
        }
    }
}
