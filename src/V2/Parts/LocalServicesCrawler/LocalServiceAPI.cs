/*
 * 本地生活服务接口：查询账户的协议信息；已登记的接口地址在系统配置文件 [LocalServiceApi] 节（名称=地址）。
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using TikTokHelper.Helpers;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.LocalServicesCrawler
{
    public static partial class LocalServiceAPI
    {
        /// <summary>
        /// 名称对应的接口地址是否已登记
        /// </summary>
        public static bool IsApiAddressExists(string name)
        {
            return !string.IsNullOrEmpty(new IniFileHelper(GData.SysConfigPath).IniReadValue("LocalServiceApi", name));
        }

        /// <summary>
        /// 在后台线程查询协议信息（keys 为逗号分隔的协议名），完成后回调 (结果, 是否成功)
        /// </summary>
        public static void GetAgreementInfo(Action<ApiResult, bool> callback, string keys)
        {
            Task.Run(() =>
            {
                ApiResult result;
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        result = JsonConvert.DeserializeObject<ApiResult>(client.DownloadString(Config.AppServerUrl + "/localService/agreementInfo?keys=" + Uri.EscapeDataString(keys)));
                    }
                }
                catch (Exception ex) when (ex is WebException || ex is JsonException || ex is ArgumentException)
                {
                    result = ApiResult.GetFailureEntity(ex.Message);
                }
                callback(result, result != null && result.Success);
            });
        }
    }
}
