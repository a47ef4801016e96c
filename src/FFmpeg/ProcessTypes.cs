/*
 * 进程选项、启动/完成事件参数与执行结果。
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace TikTokHelper.FFmpeg
{
    public class ProcessOptions
    {
        /// <summary>
        /// 超时时间，为 null 时不限时
        /// </summary>
        public TimeSpan? Timeout { get; set; }

        public ThreadPriority ProcessPriority { get; set; } = ThreadPriority.Normal;

        public ProcessStartedEventHandler ProcessStarted { get; set; }
    }

    public class ProcessOptionsFFmpeg : ProcessOptions { }

    /// <summary>
    /// 进程输出的去向
    /// </summary>
    public enum ProcessOutput
    {
        Standard,
        Error
    }

    public delegate void ProcessStartedEventHandler(object sender, ProcessEventArgs e);

    public delegate void ProcessCompletedEventHandler(object sender, CompletionEventArgs e);

    public class ProcessEventArgs : EventArgs
    {
        public ProcessEventArgs(StreamWriter input, ProcessOutput outputType, string commandWithArgs, int processId)
        {
            Input = input;
            OutputType = outputType;
            CommandWithArgs = commandWithArgs;
            ProcessId = processId;
        }

        public StreamWriter Input { get; }
        public ProcessOutput OutputType { get; }
        public string CommandWithArgs { get; }
        public int ProcessId { get; }
    }

    public class CompletionEventArgs : EventArgs
    {
        public CompletionEventArgs(int processId, CompletionStatus status)
        {
            ProcessId = processId;
            Status = status;
        }

        public int ProcessId { get; }
        public CompletionStatus Status { get; }
    }

    public class CompletionStatus
    {
        public CompletionStatus(int processId, bool success, bool timedOut, string output)
        {
            ProcessId = processId;
            Success = success;
            TimedOut = timedOut;
            Output = output;
        }

        public int ProcessId { get; }
        public bool Success { get; }
        public bool TimedOut { get; }
        public string Output { get; }
    }

    public static class ProcessPriorityExtensions
    {
        /// <summary>
        /// 线程优先级对应的进程优先级
        /// </summary>
        public static ProcessPriorityClass GetProcessPriority(this ThreadPriority priority)
        {
            switch (priority)
            {
                case ThreadPriority.Lowest: return ProcessPriorityClass.Idle;
                case ThreadPriority.BelowNormal: return ProcessPriorityClass.BelowNormal;
                case ThreadPriority.AboveNormal: return ProcessPriorityClass.AboveNormal;
                case ThreadPriority.Highest: return ProcessPriorityClass.High;
                default: return ProcessPriorityClass.Normal;
            }
        }
    }
}
