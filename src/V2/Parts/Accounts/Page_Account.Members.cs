/*
 * 账号页用到的其余成员：忙碌标志、随机间隔、日志、显示模式切换、分页条复位与登录频率。
 */
using System;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using XFramework.Helpers;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class Page_Account
    {
        /// <summary>
        /// 正在加载或批量操作时为 true
        /// </summary>
        private bool IsBusy;

        /// <summary>
        /// 批量检测之间的随机等待
        /// </summary>
        private static readonly Random WorkerRandom = new Random();

        /// <summary>
        /// 卡片平铺（true）或单列排列（false）。页面显示时的首次加载会切换一次，所以从 false 开始，首次显示为平铺
        /// </summary>
        private bool CardModel = false;

        /// <summary>
        /// 切换账号卡片的排列方式：平铺换行 / 单列
        /// </summary>
        private void ToggleAccountType()
        {
            // Each call flips CardModel, so two calls bring back the starting layout. Flow
            // direction, wrapping and the button text all follow the new value, and the button
            // names the mode a further click would switch to: when tiled it reads 单列显示.
            this.InvokeIfRequired(c =>
            {
                c.CardModel = !c.CardModel;
                c.flow_AccountPanel.FlowDirection = c.CardModel ? FlowDirection.LeftToRight : FlowDirection.TopDown;
                c.flow_AccountPanel.WrapContents = c.CardModel;
                c.btnDiplayModel.Text = c.CardModel ? "单列显示" : "平铺显示";
            });
        }

        /// <summary>
        /// 按本次查询的总数复位分页条：当前页超过总页数时回到最后一页并重新加载
        /// </summary>
        private void ResetPagerResponse()
        {
            // PageCount is read only after TotalCount is set from this query. Example: on page 5
            // with a new total that gives 3 pages, the index drops to 3 and the list is loaded
            // again. While the page is within range, nothing is reloaded.
            xPages1.TotalCount = PageAccountList.jObject.RecordCount;
            if (xPages1.PageIndex > xPages1.PageCount)
            {
                xPages1.PageIndex = xPages1.PageCount;
                LoadAccountListData();
            }
        }

        /// <summary>
        /// 登录频率：距上次登录（更新时间）的天数，一周内记为0，没有记录时记为7
        /// </summary>
        private int Frequency(DouYinAccount account)
        {
            if (account.Updated_at == null) return 7;
            // The cast drops the fraction: 6.9 days gives 6, which counts as 0, and 10.2 days
            // gives 10. A missing date gives 7, the same as exactly seven days.
            var days = (int)(DateTime.Now - account.Updated_at.Value).TotalDays;
            return days < 7 ? 0 : days;
        }

        /// <summary>
        /// 写入程序日志
        /// </summary>
        private static class Log
        {
            public static void Info(string message)
            {
                // global:: starts the lookup at the root namespace, so TikTokHelper.Log is not
                // resolved against this nested Log class.
                global::TikTokHelper.Log.LogWriter.WriteLog(message);
            }

            public static void Error(Exception ex)
            {
                // The full exception text is passed on, including the stack trace.
                AppLogHelper.ErrorWithNoWrite(ex.ToString());
            }
        }
    }
}
