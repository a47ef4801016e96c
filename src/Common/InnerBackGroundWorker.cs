/*
 * Runs jobs one at a time on a single shared BackgroundWorker, parking their argument arrays in a
 * queue while it is busy. RunWorkerAsync(objs) starts the worker at once when it is idle and
 * otherwise enqueues the array. Only the parameterless overload dequeues: under Lock it starts the
 * next array when the worker is idle, so it must be called again for queued jobs to run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;

namespace TikTokHelper.Common
{
    public static class InnerBackGroundWorker
    {
        static BackgroundWorker SelfBackgroundWorker;

        static Queue<Object[]> WaiteQueue;
        public static Object Lock;

        public static void RunWorkerAsync(Object[] objs)
        {
            try
            {
                lock (Lock)
                {
                    if (SelfBackgroundWorker.IsBusy)
                    {
                        WaiteQueue.Enqueue(objs);
                    }
                    else
                    {
                        SelfBackgroundWorker.RunWorkerAsync(objs);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public static void RunWorkerAsync()
        {
            try
            {
                lock (Lock)
                {
                    if (!SelfBackgroundWorker.IsBusy && WaiteQueue.Count > 0)
                    {
                        Object[] obj = WaiteQueue.Dequeue();
                        SelfBackgroundWorker.RunWorkerAsync(obj);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        static InnerBackGroundWorker()
        {
            // Progress reporting and cancellation are enabled, so the running job can call
            // ReportProgress and respond to CancelAsync.
            SelfBackgroundWorker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            SelfBackgroundWorker.DoWork += (s, e) => ManagedAsyncUtils.DoWork((Object[])e.Argument);
            SelfBackgroundWorker.RunWorkerCompleted += (s, e) => RunWorkerAsync();
            WaiteQueue = new Queue<Object[]>();
            Lock = new object();
        }
    }
}
