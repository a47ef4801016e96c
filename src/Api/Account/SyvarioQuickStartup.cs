/*
 * 发布设置的保存与读取（本地 dyserver\auto.json，键以 VideoPush. 开头），后台的异步请求，
 * 以及素材组的打开。
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using TikTokHelper.Module;

namespace TikTokHelper.Api.Account
{
    /// <summary>
    /// Persists the twelve publish settings through AUTO under "VideoPush." plus a name from Keys.
    /// Load and save both map values by position in that array. The file also reads the sKey
    /// setting, opens the material group page with Process.Start, and posts forms to the app server
    /// asynchronously through one shared HttpClient.
    /// </summary>
    public class PushConfigInfo
    {
        public string ShopName { get; set; }
        public string ShopUrl { get; set; }
        public string PoiUrl { get; set; }
        public string PoiName { get; set; }
        public string AppUrl { get; set; }
        public string Mentions { get; set; }
        public string MentionsUid { get; set; }
        public string Tag { get; set; }
        public string Rounds { get; set; }
        public string AnchorType { get; set; }
        public string RoundTime { get; set; }
        public string AccountInterval { get; set; }
    }

    public static class SyvarioQuickStartup
    {
        /// <summary>
        /// The order of Keys is the contract: index i here must match position i in the value
        /// arrays of PushLoadConfig, PushSaveConfig and the PushConfigInfo mapping.
        /// </summary>
        internal static readonly string[] Keys = { "ShopName", "ShopUrl", "PoiUrl", "PoiName", "AppUrl", "Mentions", "MentionsUid", "Tag", "Rounds", "AnchorType", "RoundTime", "AccountInterval" };

        /// <summary>
        /// 读取保存的发布设置；没保存过的项用传入的当前值
        /// </summary>
        public static PushConfigInfo PushLoadConfig(string shopName, string shopUrl, string poiUrl, string poiName, string appUrl, string mentions, string mentionsUid, string tag, string rounds, string anchorType, string roundTime, string accountInterval)
        {
            var values = new[] { shopName, shopUrl, poiUrl, poiName, appUrl, mentions, mentionsUid, tag, rounds, anchorType, roundTime, accountInterval };
            for (var i = 0; i < Keys.Length; i++)
            {
                // Only null means "not saved", so a stored empty string overrides the current
                // value. For example, with only VideoPush.Tag stored, values[7] is replaced and
                // the other eleven keep the arguments.
                values[i] = AUTO.GetValue("VideoPush." + Keys[i]) ?? values[i];
            }
            return new PushConfigInfo
            {
                ShopName = values[0], ShopUrl = values[1], PoiUrl = values[2], PoiName = values[3], AppUrl = values[4], Mentions = values[5],
                MentionsUid = values[6], Tag = values[7], Rounds = values[8], AnchorType = values[9], RoundTime = values[10], AccountInterval = values[11]
            };
        }

        /// <summary>
        /// 后台请求用的软件标识（本地设置 sKey）
        /// </summary>
        public static string SKEY()
        {
            // A missing key becomes an empty string, so callers never get null.
            return AUTO.GetValue("sKey") ?? "";
        }

        /// <summary>
        /// 在浏览器中打开素材组
        /// </summary>
        public static void OpenMaterialGroup(string name)
        {
            // The name is URL-escaped, and null becomes an empty string, before it is added as the
            // query.
            Process.Start(Config.AppServerUrl + "/client/Douyin/materialGroup?name=" + Uri.EscapeDataString(name ?? ""));
        }
    }

    public static class SyvarioQuickStartupEx
    {
        /// <summary>
        /// 保存发布设置
        /// </summary>
        public static void PushSaveConfig(string shopName, string shopUrl, string poiUrl, string poiName, string appUrl, string mentions, string mentionsUid, string tag, string rounds, string anchorType, string roundTime, string accountInterval)
        {
            var values = new[] { shopName, shopUrl, poiUrl, poiName, appUrl, mentions, mentionsUid, tag, rounds, anchorType, roundTime, accountInterval };
            for (var i = 0; i < values.Length; i++)
            {
                // Null values are stored as "", so they load back as "" rather than falling back
                // to the caller's current value.
                AUTO.SetValue("VideoPush." + SyvarioQuickStartup.Keys[i], values[i] ?? "");
            }
        }
    }

    public static class SyvarioHttpHelper
    {
        /// <summary>
        /// One client is shared by all requests instead of being created per call.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 向后台提交表单，回复文本交给 callback（在界面线程上）；请求失败时不回调
        /// </summary>
        public static async void SyvarioPostAsync(string path, List<KeyValuePair<string, string>> form, Action<string> callback)
        {
            string text;
            try
            {
                // PostAsync does not throw for HTTP error statuses, so an error page's body still
                // reaches the callback.
                var response = await client.PostAsync(Config.AppServerUrl + path, new FormUrlEncodedContent(form));
                text = await response.Content.ReadAsStringAsync();
            }
            catch (HttpRequestException)
            {
                return;
            }
            callback(text);
        }
    }
}
