/*
 * 推荐记录：本机推荐的抖音账号列表与账号昵称，取自后台（Config.AppServerUrl）。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace TikTokHelper.Utils
{
    public static class RemoteService
    {
        /// <summary>
        /// 一条推荐记录
        /// </summary>
        public class RecDouyin
        {
            public DateTime startTime { get; set; }
            public string nickname { get; set; }
            public string douyinId { get; set; }
        }

        /// <summary>
        /// 本机（按机器名）推荐的抖音账号，取不到时为空列表
        /// </summary>
        public static List<RecDouyin> GetMyRecDouyin()
        {
            return Get<List<RecDouyin>>("/api/douyin/myRecommend?code=" + Uri.EscapeDataString(Environment.MachineName)) ?? new List<RecDouyin>();
        }

        /// <summary>
        /// 抖音号的昵称
        /// </summary>
        public static string GetDouyinNickName(string douyinId)
        {
            return Get<string>("/api/douyin/nickname?douyinId=" + Uri.EscapeDataString(douyinId ?? ""));
        }

        private static T Get<T>(string path)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return JsonConvert.DeserializeObject<T>(client.DownloadString(Config.AppServerUrl + path));
                }
            }
            catch (WebException)
            {
                return default(T);
            }
        }
    }
}
