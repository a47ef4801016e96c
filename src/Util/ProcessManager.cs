/*
 * 多账号发布的计数：按任务键记成功与失败次数；发布结束后按结果设置各账号小块的状态。
 */
using System.Collections.Concurrent;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.Util
{
    public static class MultipleAccountPublishTask
    {
        /// <summary>
        /// 多账号发布任务的键
        /// </summary>
        public const string Key = "MultipleAccountPublish";
    }

    public static class ProcessManager
    {
        public static readonly ConcurrentDictionary<string, int> Succeeded = new ConcurrentDictionary<string, int>();
        public static readonly ConcurrentDictionary<string, int> Failed = new ConcurrentDictionary<string, int>();

        public static void AddCount(bool success, string key)
        {
            (success ? Succeeded : Failed).AddOrUpdate(key, 1, (k, n) => n + 1);
        }
    }

    public static class DataChoice
    {
        /// <summary>
        /// choice：0 发布成功、1 发布失败、2 中途关闭；成功的小块 pushStatus 为 1，其余为 2
        /// </summary>
        public static void MultipleAccountDataChoice(MultipleAccounts_Item[] items, int choice)
        {
            foreach (var item in items ?? new MultipleAccounts_Item[0])
            {
                item.pushStatus = choice == 0 ? 1 : 2;
            }
        }
    }
}
