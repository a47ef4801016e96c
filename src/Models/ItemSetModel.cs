/*
 * 后台任务项：标题、状态（3 为已结束）与消息，通知窗口打开时据此恢复列表。
 */
using System.Collections.Generic;
using System.Linq;

namespace TikTokHelper.Models
{
    public class ItemSetModel
    {
        /// <summary>
        /// Shared by every caller in the process. Both methods take lock(items) around access.
        /// </summary>
        private static readonly List<ItemSetModel> items = new List<ItemSetModel>();

        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// 状态，3 为已结束
        /// </summary>
        public int State { get; set; }
        public string Msg { get; set; }

        public static void Add(ItemSetModel item)
        {
            // Nothing is de-duplicated by Id, so adding the same item twice lists it twice.
            lock (items) items.Add(item);
        }

        public static List<ItemSetModel> GetList()
        {
            // Returns a copy taken under the lock, so callers can loop over it while other threads
            // add items.
            lock (items) return items.ToList();
        }
    }
}
