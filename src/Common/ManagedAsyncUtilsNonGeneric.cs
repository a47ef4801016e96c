/*
 * 非泛型的按名异步调用：在后台线程上按名称调用 businessObject 的公共方法，再把异常（无异常为 null）交给
 * invokeCompleted，回调也在该后台线程上执行。isSelfAsy 为 true 且 InitUtil 给过空闲的 BackgroundWorker 时用它执行，
 * 否则排入 InnerBackGroundWorker 的共享队列依次执行。方法名为空时只执行回调，回调抛出的异常也交给回调。
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace TikTokHelper.Common
{
    /// <summary>
    /// Every job is an object array in the order invokeCompleted, businessObject, methodName, args,
    /// and DoWork reads it back by those positions, so the two must stay in step.
    /// </summary>
    public static class ManagedAsyncUtils
    {
        /// <summary>
        /// Set only by InitUtil and read on each Invoke; while it is null, every call goes to the
        /// shared queue.
        /// </summary>
        static BackgroundWorker SelfBackgroundWorker;

        public static void InitUtil(BackgroundWorker backGroundWorker)
        {
            SelfBackgroundWorker = backGroundWorker;
        }

        public static void Invoke(Action<Exception> invokeCompleted, Object businessObject, String methodName, Object[] args, bool isSelfAsy = false)
        {
            Object[] job = { invokeCompleted, businessObject, methodName, args };
            BackgroundWorker worker = SelfBackgroundWorker;
            // A busy worker makes the job fall back to InnerBackGroundWorker instead of waiting,
            // so RunWorkerAsync is not called here on a worker that is already running.
            if (isSelfAsy && worker != null && !worker.IsBusy)
            {
                DoWorkEventHandler doWork = null;
                // The handler detaches itself before running the job, so a later Invoke that
                // attaches its own handler to the same worker does not run this job again.
                doWork = (s, e) => { worker.DoWork -= doWork; DoWork(job); };
                worker.DoWork += doWork;
                worker.RunWorkerAsync(job);
            }
            else
            {
                InnerBackGroundWorker.RunWorkerAsync(job);
            }
        }

        /// <summary>
        /// 执行一个任务 { invokeCompleted, businessObject, methodName, args }
        /// </summary>
        internal static void DoWork(Object[] job)
        {
            Action<Exception> invokeCompleted = (Action<Exception>)job[0];
            Object businessObject = job[1];
            String methodName = (String)job[2];
            try
            {
                if (businessObject != null && !string.IsNullOrEmpty(methodName))
                    businessObject.GetType().GetMethod(methodName).Invoke(businessObject, (Object[])job[3]);
                invokeCompleted?.Invoke(null);
            }
            catch (Exception ex)
            {
                // Strips the TargetInvocationException added by reflection, so the callback sees
                // what the target method threw; an unknown methodName reaches it as the
                // NullReferenceException from the null MethodInfo.
                invokeCompleted?.Invoke(ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex);
            }
        }
    }
}
