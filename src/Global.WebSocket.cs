/*
 * 与发布助手的连接：发出的抖音消息写入日志 Logs\douyin_yyyyMMdd.log 并通知订阅者；
 * 发布白名单向后台查询（Config.AppServerUrl）。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace TikTokHelper
{
    public static partial class Global
    {
        /// <summary>
        /// A single shared instance created with the Global type. Its emitter and channel are also
        /// single instances.
        /// </summary>
        public static DouyinWebSocket webSocket { get; } = new DouyinWebSocket();
    }

    public class DouyinWebSocket
    {
        public DouyinEmitter emitter { get; } = new DouyinEmitter();

        public DouyinChannel Douyin { get; } = new DouyinChannel();
    }

    public class DouyinEmitter
    {
        /// <summary>
        /// 每条发出的消息
        /// </summary>
        public event Action<string> DouyinMsg;

        public void sendDouyinMsg(string msg)
        {
            // The message is logged before subscribers are notified, so it is logged even with no
            // subscriber or when a handler throws.
            AppLogHelper.Append("douyin", msg);
            DouyinMsg?.Invoke(msg);
        }
    }

    public class DouyinChannel
    {
        /// <summary>
        /// 本系统可发布的账号中与 uid 相符的账号（取不到时为空）
        /// </summary>
        public List<string> LoadDouyinPostvideoUserAccount(string uid)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // uid is escaped for the query string, and null becomes empty. A JSON null
                    // body deserializes to null, which ?? turns into an empty list.
                    return JsonConvert.DeserializeObject<List<string>>(client.DownloadString(Config.AppServerUrl + "/api/douyin/postvideoAccounts?uid=" + Uri.EscapeDataString(uid ?? ""))) ?? new List<string>();
                }
            }
            catch (WebException)
            {
                // Only WebException is caught here. Other failures, such as invalid JSON, reach
                // the caller.
                return new List<string>();
            }
        }
    }
}
