/*
 * 程序内事件：按事件类型登记监听，触发时把参数依次交给每个监听者（在触发的线程上）。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.V2.Forms.NotificationPanel.Enum;

namespace TikTokHelper.V2.Utils
{
    public class EventMessage
    {
        public EventMessage(object[] parms)
        {
            Parms = parms;
        }

        public object[] Parms { get; }
    }

    public static class EventHelper
    {
        /// <summary>
        /// Shared across threads, so every read and write takes a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<EventType, List<Action<EventMessage>>> listeners = new Dictionary<EventType, List<Action<EventMessage>>>();

        public static void AddListener(EventType type, Action<EventMessage> listener)
        {
            lock (listeners)
            {
                // The list for a type is created on first use. The same listener can be added
                // twice and then runs twice per dispatch.
                if (!listeners.TryGetValue(type, out var list)) listeners[type] = list = new List<Action<EventMessage>>();
                list.Add(listener);
            }
        }

        /// <summary>
        /// 移除方法属于 owner 的全部监听（owner 关闭时调用）
        /// </summary>
        public static void RemoveListeners(object owner)
        {
            lock (listeners)
            {
                // Compares each delegate's Target object with owner. A listener whose Target is
                // some other object, or a static method, stays registered.
                foreach (var list in listeners.Values) list.RemoveAll(l => l.Target == owner);
            }
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        public static void Dispatch(EventType type, params object[] parms)
        {
            List<Action<EventMessage>> list;
            lock (listeners)
            {
                if (!listeners.TryGetValue(type, out list)) return;
                // Copied under the lock so listeners run outside it. A listener may add or remove
                // listeners during dispatch; the change takes effect from the next dispatch.
                list = list.ToList();
            }
            var message = new EventMessage(parms);
            // An exception from one listener skips the remaining ones and reaches the caller of
            // Dispatch.
            foreach (var listener in list) listener(message);
        }
    }
}
