/*
 * Asks the backend whether a Douyin login QR code has been scanned. The constructor bakes the QR
 * token and both CSRF values into a check URL. DoCheckScan posts that URL together with the CSRF
 * values, and on success it stores the next URL and the cookies to send with it. Those two results
 * are what QrCodeGetCooke takes as input, so this check comes after GetQrCode and before the
 * cookie fetch. Each call makes exactly one request, so repeated checks mean repeated calls.
 */
using System.Collections.Generic;
using TikTokHelper.Helpers;
using Newtonsoft.Json.Linq;
namespace TikTokHelper.TKSDK.DYHelper
{
    /// <summary>
    /// 扫码检查
    /// </summary>
    public class QrCodeCheck
    {
        string _url;
        string _passport_csrf_token;
        string _passport_csrf_token_default;
        /// <summary>
        ///  当前进度
        /// </summary>
        public string StatusMsg { get; set; }
        /// <summary>
        /// 下一个url
        /// </summary>
        public string NextUrl { get; set; }
        string _userAgent;
        /// <summary>
        /// 下一个url的cookies
        /// </summary>
        public IDictionary<string, string> NextCookiesDic { get; set; }

        /// <summary>
        /// 扫码检查构造
        /// </summary>
        /// <param name="token">二维码token</param>
        public QrCodeCheck(string token, string passport_csrf_token, string passport_csrf_token_default)
        {
            // The token and CSRF values are inserted into the query string as given.
            _url = $@"https://open.douyin.com/account/passport/v1/h5/check_qrconnect/?next=/oauth/user/login/authorize/?response_type=code&client_key=YOUR_CLIENT_KEY&redirect_uri=sslocal%3A%2F%2Fsnssdk1112%2Fauth%2F&loading_title=0&trust_url=open.douyin.com&enter_from=PC&enter_method=qrcode&token={token}&passport_csrf_token={passport_csrf_token}&passport_csrf_token_default={passport_csrf_token_default}&aid=5460&sso_session_key=&is_https=false";
            _passport_csrf_token = passport_csrf_token;
            _passport_csrf_token_default = passport_csrf_token_default;
        }
        /// <summary>
        /// 检查是否扫码
        /// </summary>
        /// <returns></returns>
        public bool DoCheckScan()
        {
            // StatusMsg is reset to the scan prompt on every call, whatever the outcome.
            this.StatusMsg = "请用抖音App扫码";
            IDictionary<string, string> dic = new SortedDictionary<string, string>();
            dic.Add("url", _url);
            dic.Add("passport_csrf_token", this._passport_csrf_token);
            dic.Add("passport_csrf_token_default", this._passport_csrf_token_default);
            var ret = ApiHelpers.PostToServer(dic, "douyin_QrCodeCheck");
            if (ret.Code!="200")
            {
                LogHelper.GetLog4Net().Error(ret.Msg);
            }
            else
            {
                this.NextUrl = ret.MsgPack["url"].ToString();
                
                this.NextCookiesDic = new Dictionary<string, string>();
                // The cookies field is read as a JSON object of name-value pairs, and each value
                // is stored in its string form.
                var userCookies = ret.MsgPack["cookies"] as IEnumerable<KeyValuePair<string, JToken>>;
                foreach (var kv in userCookies)
                {
                    this.NextCookiesDic.Add(kv.Key, kv.Value.ToString());
                }
                return true;
            }
            // False means a non-200 reply. NextUrl and NextCookiesDic then keep their earlier
            // values, and both are null if no check has ever succeeded.
            return false;
        }
    }
}
