/*
 * 抖音扫码登录的工作部分：每秒查询二维码状态（check_qrconnect），确认后取得登录 Cookie，
 * 向后台查出抖音号存入本地账号，刷新账号页并关闭窗口。浏览器版在页面加载后从浏览器取 Cookie。
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TikTokHelper.TKSDK.DYHelper;
using TikTokHelper.Tools;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class DouYinWebAccount
    {
        /// <summary>
        /// Polls the QR status once a second for up to 120 rounds, which is about two minutes plus
        /// request time, and ends early when workClose is set. Status "3" means confirmed, "5" ends
        /// polling without a login, and any other value keeps waiting.
        /// </summary>
        private void ScanCode_DoWork(object sender, DoWorkEventArgs e)
        {
            // 最多等两分钟
            for (int i = 0; i < 120 && !workClose; i++)
            {
                var url = $"https://sso.douyin.com/check_qrconnect/?service=https%3A%2F%2Fwww.douyin.com%2F&token={this.qrToken}&passport_csrf_token={this.qr_passport_csrf_token}&aid=6383";
                var json = JObject.Parse(MetroFramework.MetroHttpHelper.HttpGet(url, "", HttpHelper.ContentType.ALL, ""));
                // Null-conditional access makes a reply without data or status read as null, which
                // is treated as still waiting.
                var status = json["data"]?["status"]?.ToString();
                if (status == "3")
                {
                    // Copies every property of the cookies object into _userCookies before
                    // GetDouYinAccountInfo runs, since that step builds its cookie string from
                    // this dictionary.
                    this._userCookies = ((JObject)json["cookies"]).Properties().ToDictionary(p => p.Name, p => p.Value.ToString());
                    this.GetDouYinAccountInfo();
                    return;
                }
                if (status == "5")
                {
                    return;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Exits at once if workAccountClose is set. Otherwise it joins the cookies, verifies them
        /// with the server and stores the account with an empty nickname.
        /// </summary>
        private void GetAccountInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            if (workAccountClose) return;
            // Builds a header-style string, e.g. {sessionid:a, ttwid:b} becomes
            // "sessionid=a;ttwid=b".
            var cookie = string.Join(";", this._userCookies.Select(kv => kv.Key + "=" + kv.Value));
            var ret = ApiHelpers.PostToServer(new SortedDictionary<string, string> { { "cookies", cookie } }, "douyin_GetAccountInfo");
            if (ret.Code != "200")
            {
                // DoWork runs off the UI thread, so the label is updated through Invoke.
                this.Invoke(new Action(() => this.metroLabel1.Text = ret.Msg));
                return;
            }
            BLLFactory.Instance.MyAccountListBLL.AddAccount(ret.MsgPack["uid"].ToString(), "", cookie);
            // Refreshing the sender's list, setting DialogResult and closing must all happen on
            // the UI thread, so they are marshalled together.
            this.Invoke(new Action(() =>
            {
                this.SenderControl?.LoadAccountListData();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }));
        }
    }

    public partial class DouYinWebAccountV2
    {
        /// <summary>
        /// 从浏览器取登录 Cookie；还没有登录 Cookie（扫码页本身）时等下一次页面加载
        /// </summary>
        private async void GetLoginAccountInfo()
        {
            var collector = new CEF.CookieCollector();
            await webBrowser.GetBrowser().GetHost().RequestContext.GetCookieManager().VisitUrlCookiesAsync("", false, collector);
            var cookies = await collector.Task;
            // A login counts as complete only when a sessionid cookie is present. Without one,
            // flag is set back to false and nothing is saved.
            if (!cookies.Any(c => c.Name == "sessionid"))
            {
                flag = false;
                return;
            }
            var cookie = string.Join(";", cookies.Select(c => c.Name + "=" + c.Value));
            var ret = ApiHelpers.PostToServer(new SortedDictionary<string, string> { { "cookies", cookie } }, "douyin_GetAccountInfo");
            // On a non-"200" reply it returns silently and the window stays open.
            if (ret.Code != "200") return;
            BLLFactory.Instance.MyAccountListBLL.AddAccount(ret.MsgPack["uid"].ToString(), "", cookie);
            this.SenderControl?.LoadAccountListData();
            this.Close();
        }
    }
}
