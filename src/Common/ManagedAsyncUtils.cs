/*
 * Calls a public method by name on businessObject and hands its result, cast to TResult, to
 * invokeCompleted. The work runs inside the callback passed to the non-generic
 * ManagedAsyncUtils.Invoke, which supplies an Exception. When that exception is non-null, or the
 * object or method name is missing, the completion gets default(TResult) together with the
 * exception. A MarshalByRefObject target is not invoked at all; the completion gets a new TResult
 * instance instead.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Reflection;

namespace TikTokHelper.Common
{
    public static class ManagedAsyncUtils<TResult>
    {
        static BackgroundWorker SelfBackgroundWorker;

        static void InitUtil(BackgroundWorker backGroundWorker)
        {
            SelfBackgroundWorker = backGroundWorker;
        }

        public static void Invoke(Action<TResult, Exception> invokeCompleted, Object businessObject, String methodName, Object[] args, bool isSelfAsy = false)
        {
            ManagedAsyncUtils.InitUtil(SelfBackgroundWorker);
            ManagedAsyncUtils.Invoke((Exception Ex) =>
            {
                if (businessObject is MarshalByRefObject)
                {
                    if (invokeCompleted != null)
                        invokeCompleted(Activator.CreateInstance<TResult>(), Ex);
                }
                else
                {
                    if (Ex == null && businessObject != null && !string.IsNullOrEmpty(methodName))
                    {
                        // GetMethod finds public methods only and throws AmbiguousMatchException
                        // when the name is overloaded. The cast to TResult throws
                        // InvalidCastException when the return type does not match.
                        MethodInfo method = businessObject.GetType().GetMethod(methodName);
                        object simpleResult = method.Invoke(businessObject, args);
                        if (invokeCompleted != null)
                            invokeCompleted((TResult)simpleResult, Ex);
                    }
                    else
                    {
                        if (invokeCompleted != null)
                            invokeCompleted(default(TResult), Ex);
                    }
                }
            }, businessObject, null, args, isSelfAsy);
        }

    }
}
