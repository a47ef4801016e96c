/*
 * 账号数据统计：对给定账号列表求和/计数。
 */
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.DataMehtodHelper
{
    public static class DataCollectHelper
    {
        /// <summary>
        /// 统计账号数、作品数、粉丝数、弃用数、任务数、任务执行数、视频上传数
        /// </summary>
        public static DouYinAccountStatis GetStatisc(List<DouYinAccount> accounts)
        {
            // Each property is cast to long before it is summed, so the totals are computed in
            // 64-bit arithmetic, and every figure comes back as a string. An empty list gives "0"
            // for every figure, and a null list throws. For example, two accounts with 3 and 5
            // works, one of them IsGiveUp, give AwemeCount "8" and GiveUpCount "1".
            return new DouYinAccountStatis
            {
                AccountCount = accounts.Count.ToString(),
                AwemeCount = accounts.Sum(a => (long)a.AwemeCount).ToString(),
                FansCount = accounts.Sum(a => (long)a.FansCount).ToString(),
                GiveUpCount = accounts.Count(a => a.IsGiveUp).ToString(),
                TaskCount = accounts.Sum(a => (long)a.TaskCount).ToString(),
                TaskExecCount = accounts.Sum(a => (long)a.TaskExecCount).ToString(),
                VideoUploadCount = accounts.Sum(a => (long)a.VideoUploadCount).ToString(),
            };
        }
    }
}
