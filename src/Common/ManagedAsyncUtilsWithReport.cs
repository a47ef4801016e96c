/*
 * Adds progress reporting to the by-name invocation. Invoke stores reportChanged in a static field
 * and forwards everything else to ManagedAsyncUtils, and Report hands progress values to the
 * stored callback. The two-parameter form completes with a TResult and an Exception; the
 * one-parameter form completes with the Exception only.
 */
using System;
using System.ComponentModel;


namespace TikTokHelper.Common
{
    public static class ManagedAsyncUtilsWithReport<TResult, TReport>
    {
        static BackgroundWorker SelfBackgroundWorker;
        static Action<TReport, Exception> Reports;

        public static void InitUtil(BackgroundWorker backGroundWorker)
        {
            SelfBackgroundWorker = backGroundWorker;
        }

        public static void Invoke(Action<TResult, Exception> invokeCompleted, Action<TReport, Exception> reportChanged, Object businessObject, String methodName, Object[] args, bool isSelfAsy = false)
        {
            // Static per closed generic type, so a later Invoke with the same type arguments
            // replaces the callback that earlier calls report to.
            Reports = reportChanged;
            ManagedAsyncUtils<TResult>.Invoke(invokeCompleted, businessObject, methodName, args, isSelfAsy);
        }

        public static void Report(TReport reportInfo, Exception ex)
        {
            // Does nothing when no callback has been stored yet.
            Reports?.Invoke(reportInfo, ex);
        }
    }
    public static class ManagedAsyncUtilsWithReport<TReport>
    {
        static BackgroundWorker SelfBackgroundWorker;
        static Action<TReport, Exception> Reports;

        public static void InitUtil(BackgroundWorker backGroundWorker)
        {
            SelfBackgroundWorker = backGroundWorker;
        }

        public static void Invoke(Action<Exception> invokeCompleted, Action<TReport, Exception> reportChanged, Object businessObject, String methodName, Object[] args, bool isSelfAsy = false)
        {
            Reports = reportChanged;
            ManagedAsyncUtils.Invoke(invokeCompleted, businessObject, methodName, args, isSelfAsy);
        }

        public static void Report(TReport reportInfo, Exception ex)
        {
            Reports?.Invoke(reportInfo, ex);
        }
    }
}
