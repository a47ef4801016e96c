/*
 * 账号任务：把选中的账号推送为任务（排进发布队列，记在本地账号数据的任务数上）。
 */
using System.Linq;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Runtimes
{
    public static partial class TaskInfoUtils
    {
        /// <summary>
        /// 发布服务令牌，由 VersonUpdate.GetBaseandService 取得
        /// </summary>
        public static string DuiuaToken { get; set; }

        /// <summary>
        /// 每个选中的账号各加一个任务，返回加上任务的账号数
        /// </summary>
        public static int BatchAddTask(DouYinAccount[] accounts, QueryRequest request)
        {
            // Sums AddAccount's result for each account, so the total is a count only while
            // AddAccount returns 1 or 0. An empty array gives 0.
            return accounts.Sum(a => PrePublishExecutor.AddAccount(a));
        }
    }
}
