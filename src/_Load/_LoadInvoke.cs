/*
 * 延后加载：构造时登记的初始化动作，交给界面线程在消息循环空下来时执行；没有消息循环时立即执行。
 */
using System;
using System.Threading;

namespace TikTokHelper._Load
{
    public static class _LoadInvoke
    {
        public static void AddEvents(Action action)
        {
            // On a UI thread, Post queues the action to run later on that same thread, after the
            // current handler returns. With no context, the action runs immediately on the
            // caller's thread.
            var context = SynchronizationContext.Current;
            if (context != null) context.Post(_ => action(), null);
            else action();
        }
    }
}
