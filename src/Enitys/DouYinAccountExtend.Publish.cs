/*
 * 网页多账号发布时账户上带的运行数据（不写入数据文件）：打开的网址、浏览器 Cookie、账号、
 * 定时发布与标题/封面选项，以及发布用的两个计时器。
 */
using Newtonsoft.Json;
using System.Net;

namespace TikTokHelper.Enitys
{
    public partial class DouYinAccountExtend
    {
        /// <summary>
        /// Each member here is JsonIgnore, so these values exist only while the program runs.
        /// </summary>
        [JsonIgnore]
        public string Url { get; set; }

        /// <summary>
        /// 浏览器里的 Cookie
        /// </summary>
        [JsonIgnore]
        public CookieContainer CefCookies { get; set; }

        /// <summary>
        /// A separate cookie collection from CefCookies; nothing shown here keeps the two in step.
        /// </summary>
        [JsonIgnore]
        public CookieCollection Cookie { get; set; }

        /// <summary>
        /// 发布的账号
        /// </summary>
        [JsonIgnore]
        public DouYinAccount Acc { get; set; }

        /// <summary>
        /// 定时发布
        /// </summary>
        [JsonIgnore]
        public bool IsSchedual { get; set; }

        /// <summary>
        /// 保留标题输入框
        /// </summary>
        [JsonIgnore]
        public bool InputTitle { get; set; }

        /// <summary>
        /// 使用自己的封面
        /// </summary>
        [JsonIgnore]
        public bool MyCover { get; set; }

        /// <summary>
        /// One of the two publishing timers, held per account.
        /// </summary>
        [JsonIgnore]
        public System.Timers.Timer Timer1 { get; set; }

        /// <summary>
        /// The second publishing timer, also not saved.
        /// </summary>
        [JsonIgnore]
        public System.Timers.Timer Timer2 { get; set; }
    }
}
