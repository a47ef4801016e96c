/*
 * V1 窗口的延时执行：ms 毫秒后在线程池上执行一次。
 */
using System;
using System.Threading.Tasks;

namespace TikTokHelper.MyForms
{
    public static class Common
    {
        public static void DelayExec(int ms, Action action)
        {
            // The action runs once on a thread-pool thread, so UI access inside it needs Invoke.
            Task.Delay(ms).ContinueWith(t => action());
        }
    }
}
