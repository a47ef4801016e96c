/*
 * MultipleAccountPublishing 用到而文件里没有的成员：已选账号表、发布消息、定时时刻、
 * 发布账户的两份数据，以及在网页元素上模拟点击。
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class MultipleAccountPublishing
    {
        /// <summary>
        /// Pairs an account id with whether it is switched on.
        /// </summary>
        public class AccountSwitch
        {
            public string AccountId { get; set; }
            public bool IsOn { get; set; }
        }

        /// <summary>
        /// 多账号发布已选的账号（最多 10 个）
        /// </summary>
        public static List<AccountSwitch> AccountList { get; } = new List<AccountSwitch>();

        /// <summary>
        /// 定时发布的时刻
        /// </summary>
        public DateTime ScheduledDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 发布过程的消息
        /// </summary>
        public event Action<string> MessageRaised;

        /// <summary>
        /// Filled by RaiseMessage and emptied by success(), so it holds only the current publish
        /// run's messages.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The message is stored before the event fires, so handlers already find it in Messages;
        /// with no subscribers it is only stored.
        /// </summary>
        private void RaiseMessage(string message)
        {
            Messages.Add(message);
            MessageRaised?.Invoke(message);
        }

        /// <summary>
        /// 开始新的一次发布：清除上次的消息与网页加载状态
        /// </summary>
        private void success()
        {
            Messages.Clear();
            IsWebLoadComplate = false;
        }

        /// <summary>
        /// 发布账户：第一项为窗口的账户，第二项为本次发布用的账户（带上账号与定时设置）
        /// </summary>
        private Tuple<DouYinAccountExtend, DouYinAccountExtend> CreateDouYinAccountExtends()
        {
            // Takes the first douYinAccountExtendList entry or a new one; its Acc falls back to
            // the window's Acc, then to itself, and the window then shares that same Acc.
            var publish = douYinAccountExtendList != null && douYinAccountExtendList.Count > 0 ? douYinAccountExtendList[0] : new DouYinAccountExtend();
            publish.Acc = publish.Acc ?? this.DouYinAccountExtend.Acc ?? publish;
            this.DouYinAccountExtend.Acc = publish.Acc;
            return Tuple.Create(this.DouYinAccountExtend, publish);
        }

        /// <summary>
        /// 在选择器所指元素上偏移 (x, y) 处点击；up 为 false 时只按下，clickCount 为点击次数
        /// </summary>
        private Task SendEventAnimate(ChromiumWebBrowser browser, string selector, int x, int y, bool up = true, int clickCount = 1)
        {
            var host = browser.GetBrowserHost();
            SendMouseClickEvent(host, x, y, MouseButtonType.Left, false, clickCount, CefEventFlags.LeftMouseButton);
            // With up false only the press is sent, leaving the left button down at (x, y) for a
            // later event.
            if (up)
            {
                SendMouseClickEvent(host, x, y, MouseButtonType.Left, true, clickCount, CefEventFlags.LeftMouseButton);
            }
            // The 100 ms delay gives the page time to react when the caller awaits it.
            return Task.Delay(100);
        }
    }
}
