/*
 * 欢迎页：当前用户资料与保持在线（定时向保持在线服务器报到；服务器回答未登录时停止报到）。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class Welcome
    {
        /// <summary>
        /// 当前用户资料
        /// </summary>
        public User User { get; private set; }

        private List<string> datas_Source;

        /// <summary>
        /// 保持在线服务器最近一次的回答
        /// </summary>
        private string keepOnlineMessage;

        private void KeepWorkTimer_Tick(object sender, EventArgs e)
        {
            // 首次立即报到，之后每分钟一次
            this.keepWorkTimer.Interval = 60 * 1000;

            if (this.keepWork.IsBusy)
            {
                return;
            }

            this.keepWork.DoWork -= KeepWork_DoWork;
            this.keepWork.DoWork += KeepWork_DoWork;
            this.keepWork.RunWorkerAsync();
        }

        private void KeepWork_DoWork(object sender, DoWorkEventArgs e)
        {
            KeepOnlineRquest();
        }

        private void timerCallbackKeepOnline(string req_url)
        {
            JObject json;
            try
            {
                json = JObject.Parse(HttpHelp.Instance.FetchURL(req_url));
            }
            catch (Exception ex)
            {
                keepOnlineMessage = ex.Message;
                return;
            }

            keepOnlineMessage = json["msg"]?.ToString();

            if (json["code"]?.Value<int>() != 0)
            {
                // 未登录：不再报到
                this.BeginInvoke(new Action(() => this.keepWorkTimer.Stop()));
                return;
            }

            if (!req_url.EndsWith("ID=ok"))
            {
                KeepOnlineOk();
            }
        }
    }
}
