/*
 * 命令任务：按顺序运行外部程序并记日志；本机没有的程序只记日志不运行。
 * 另含在线保持请求：服务器答复未登录时弹出下线通知。
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Forms;
using static TikTokHelper.Common.SysEnums;

namespace TikTokHelper.V2.Runtimes
{
    /// <summary>
    /// A batch of commands that CommonTaskExecute runs in list order. When AddLog is set, one
    /// summary line is logged after the last command.
    /// </summary>
    public class BaseTask
    {
        public string Id { get; set; }
        public bool AddLog { get; set; }
        public List<CommonTask> CommonTaskList { get; } = new List<CommonTask>();
    }

    /// <summary>
    /// Wraps one run of an external program. The started Process is kept so that Dispose can
    /// release it.
    /// </summary>
    public class CommonTask : IDisposable
    {
        private readonly string name;
        private readonly string fileName;
        private readonly string[] args;
        private Process process;

        /// <summary>
        /// Arguments are later joined with single spaces and no quoting, so any quotes an argument
        /// needs must be inside the string.
        /// </summary>
        public CommonTask(string name, string fileName, params string[] args)
        {
            this.name = name;
            this.fileName = fileName;
            this.args = args;
        }

        /// <summary>
        /// 退出码；没有运行时为 null
        /// </summary>
        public int? ExitCode { get; private set; }

        public string Output { get; private set; }

        /// <summary>
        /// 运行并等待结束（最多一分钟）
        /// </summary>
        public void Execute()
        {
            var path = Locate(fileName);
            // A program that cannot be found is not an error: the command is logged, and ExitCode
            // and Output stay null.
            if (path == null)
            {
                Log.LogWriter.WriteLog($"[{name}] 本机没有 {fileName}，跳过：{fileName} {string.Join(" ", args)}");
                return;
            }
            // Redirecting output requires UseShellExecute = false. Relative paths inside the
            // arguments resolve against the program directory.
            process = Process.Start(new ProcessStartInfo(path, string.Join(" ", args))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            });
            // Stderr is drained asynchronously while stdout is read. Reading the two streams one
            // after the other could hang if the child fills the stderr pipe while this thread
            // waits on stdout.
            var error = process.StandardError.ReadToEndAsync();
            Output = process.StandardOutput.ReadToEnd() + error.Result;
            // ReadToEnd has already waited for stdout to close. This wait covers a child that
            // closed its output but keeps running, and gives up after 60 s.
            process.WaitForExit(60000);
            // Reading ExitCode on a running process throws, so a process still running after the
            // timeout is recorded as null.
            ExitCode = process.HasExited ? process.ExitCode : (int?)null;
            Log.LogWriter.WriteLog($"[{name}] {fileName} {string.Join(" ", args)} 退出码 {ExitCode}");
        }

        /// <summary>
        /// 在程序目录和 PATH 中查找程序
        /// </summary>
        private static string Locate(string file)
        {
            // Backslashes become the platform separator, so a Windows-style relative path is
            // looked up under the program directory first.
            var local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Replace('\\', Path.DirectorySeparatorChar));
            if (File.Exists(local))
            {
                return local;
            }
            var dirs = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator);
            // Empty PATH entries are skipped and the first directory that contains the file wins.
            // No extension is added, so the name must already include one, e.g. tool.exe.
            return dirs.Where(d => d.Length > 0).Select(d => Path.Combine(d, file)).FirstOrDefault(File.Exists);
        }

        public void Dispose()
        {
            process?.Dispose();
        }
    }

    public static class TasksExecute
    {
        /// <summary>
        /// 按顺序执行任务中的命令
        /// </summary>
        public static void CommonTaskExecute(BaseTask task)
        {
            foreach (var common in task.CommonTaskList)
            {
                // Each command is disposed right after it runs, even when it throws. An exception
                // is not caught here, so it stops the remaining commands and skips the summary
                // line.
                using (common)
                {
                    common.Execute();
                }
            }
            if (task.AddLog)
            {
                Log.LogWriter.WriteLog($"任务 {task.Id} 执行完成，共 {task.CommonTaskList.Count} 条命令");
            }
        }

        /// <summary>
        /// 在线保持：服务器答复未登录时弹出下线通知
        /// </summary>
        public static ApiResult ExecuteRequestOnline()
        {
            // Sends the current BaseToken. The result is returned to the caller whatever its code.
            var result = API_Helper.Post("/api/user/keepOnline", new NameValueCollection { { "token", BaseSystem.BaseToken } });
            if (result.Code == ErrorCode.NoLogin)
            {
                var main = Index.Instance;
                // BeginInvoke queues the modal dialog on the main window's UI thread and returns
                // at once, so a background caller is not blocked while the dialog is open.
                main.BeginInvoke(new Action(() => new OffLine().ShowDialog(main)));
            }
            return result;
        }
    }
}
