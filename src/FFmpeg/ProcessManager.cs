/*
 * Runs one external process at a time, collecting its standard output and error lines into a
 * shared buffer and raising start, data and completion events. Run creates the process through the
 * factory, starts it, notifies listeners, begins asynchronous reads, then blocks in Wait. Wait
 * returns when the process exits, or when the optional timeout expires, in which case Cancel kills
 * the process. A lock guards the process and buffer during setup and while the completion status
 * is recorded, and Cancel takes the same lock. Each Run replaces the buffer, status and process,
 * so the properties describe only the latest run.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using TikTokHelper.FFmpeg.Services;

namespace TikTokHelper.FFmpeg
{
    public class ProcessManager : IProcessManager
    {
        protected readonly IFFmpegParser parser;
        protected readonly IProcessFactory factory;
        protected readonly IFileSystemService fileSystem;

        /// <summary>
        /// Shared by Run and Cancel so a kill cannot interleave with process setup or with
        /// recording the completion status.
        /// </summary>
        private readonly object lockToken = new object();

        /// <summary>
        /// Replaced at the start of every Run; it is null until the first run, which Output then
        /// reports as null.
        /// </summary>
        protected StringBuilder output;
        protected CancellationTokenSource cancelWork;

        public IFFmpegConfig Config { get; set; }

        public ProcessOptions Options { get; set; }

        public ProcessOutput OutputType { get; set; }

        public IProcess WorkProcess { get; private set; }

        public event ProcessStartedEventHandler ProcessStarted;

        public event DataReceivedEventHandler DataReceived;

        public event ProcessCompletedEventHandler ProcessCompleted;

        public string Output
        {
            get { return output?.ToString(); }
        }

        public CompletionStatus LastCompletionStatus { get; private set; }

        public string CommandWithArgs { get; private set; }

        public ProcessManager()
        {
            Config = new FFmpegConfig();
            fileSystem = new FileSystemService();
            factory = new ProcessFactory(new FileSystemService());
            parser = new FFmpegParser();

            Options = new ProcessOptions();
        }

        /// <summary>
        /// 根据相关信息创建进程管理对象
        /// </summary>
        /// <param name="config">FFmpeg配置对象</param>
        /// <param name="ffmpegParser">FFmpeg控制台信息解析器</param>
        /// <param name="processFactory">当前操作系统进程工厂</param>
        /// <param name="fileSystemService"> 当前操作系统文件处理服务</param>
        /// <param name="options">Optional.</param>
        public ProcessManager(IFFmpegConfig config, IFFmpegParser ffmpegParser, IProcessFactory processFactory, IFileSystemService fileSystemService, ProcessOptions options = null)
        {
            Config = config;
            fileSystem = fileSystemService;
            factory = processFactory;
            parser = ffmpegParser;

            Options = options ?? new ProcessOptions();
        }

        /// <summary>
        /// 执行FFmpeg命令
        /// </summary>
        public CompletionStatus RunAsCommand(string cmd)
        {
            // Run blocks until the process ends, so LastCompletionStatus already belongs to this
            // command when it is returned.
            Run(Config.FFmpegPath, cmd);
            return LastCompletionStatus;
        }

        /// <summary>
        /// 开始执行FFmpeg进程
        /// </summary>
        public virtual CompletionStatus Run(string fileName, string arguments)
        {
            CommandWithArgs = $"{fileName} {arguments}";

            lock (lockToken)
            {
                output = new StringBuilder();

                WorkProcess = factory.Create(fileName, arguments);
                // Standard output and error feed the same handler, so Output holds the lines of
                // both streams interleaved in arrival order.
                WorkProcess.OutputDataReceived += OnDataReceived;
                WorkProcess.ErrorDataReceived += OnDataReceived;

                if (!WorkProcess.Start())
                    throw new InvalidOperationException($"Could not start process: {fileName}");

                // The event and the callback in Options each receive their own args with the
                // process's standard input and id, before output reading begins.
                ProcessStarted?.Invoke(this, new ProcessEventArgs(WorkProcess.StandardInput, OutputType, CommandWithArgs, WorkProcess.ProcessId));
                Options?.ProcessStarted?.Invoke(this, new ProcessEventArgs(WorkProcess.StandardInput, OutputType, CommandWithArgs, WorkProcess.ProcessId));

                WorkProcess.BeginOutputReadLine();
                WorkProcess.BeginErrorReadLine();
            }

            var completedSuccessfully = Wait();

            lock (lockToken)
            {
                // A failed wait counts as a timeout only when a timeout was configured; without
                // one, Wait always returns true.
                var timedOut = Options?.Timeout != null && !completedSuccessfully;

                LastCompletionStatus = new CompletionStatus(WorkProcess.ProcessId, completedSuccessfully, timedOut, Output);
                ProcessCompleted?.Invoke(this, new CompletionEventArgs(WorkProcess.ProcessId, LastCompletionStatus));
            }

            cancelWork?.Dispose();
            WorkProcess.Dispose();
            return LastCompletionStatus;
        }

        /// <summary>
        /// 当进程工作完成时
        /// </summary>
        private bool Wait()
        {
            // With no timeout, the process is awaited with no limit and the priority option is
            // never applied.
            if (Options?.Timeout == null)
            {
                WorkProcess.WaitForExit();
                cancelWork?.Cancel();
                return true;
            }

            // The source cancels itself once Timeout elapses, and the worker cancels it as soon as
            // the process exits.
            using (cancelWork = new CancellationTokenSource(Options.Timeout.Value))
            {
                var workProcessTask = Task.Factory.StartNew(() =>
                {
                    WorkProcess.PriorityClass = Options.ProcessPriority.GetProcessPriority();

                    WorkProcess.WaitForExit();
                    cancelWork.Cancel();
                }, cancelWork.Token);

                // Returns false if the process is still running when Timeout runs out, for example
                // when the timeout is shorter than the job's runtime.
                var completedSuccessfully = workProcessTask.Wait(Options.Timeout.Value);
                if (!completedSuccessfully)
                {
                    // Killing the process lets the worker's WaitForExit return, so the second Wait
                    // ends and the task finishes before the source is disposed.
                    Cancel();
                    workProcessTask.Wait();
                }
                return completedSuccessfully;
            }
        }

        /// <summary>
        /// 终止当前正在执行的进程
        /// </summary>
        public void Cancel()
        {
            lock (lockToken)
            {
                WorkProcess.Kill();
            }
        }

        /// <summary>
        /// 数据接收方法
        /// </summary>
        protected virtual void OnDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Appends each line; at the end of a stream e.Data is null and AppendLine adds only a
            // line break.
            lock (lockToken)
            {
                output.AppendLine(e.Data);
            }
            DataReceived?.Invoke(sender, e);
        }
    }
}
