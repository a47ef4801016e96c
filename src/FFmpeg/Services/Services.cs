/*
 * 服务接口的默认实现：FFmpeg 路径配置取自程序设置，进程用 System.Diagnostics.Process 执行。
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TikTokHelper.FFmpeg.Services
{
    public class FFmpegConfig : IFFmpegConfig
    {
        public string FFmpegPath { get; set; } = Config.FFmpegPath;
        public string AvsPath { get; set; } = Config.AvsPath;
    }

    public class FileSystemService : IFileSystemService
    {
        public bool FileExist(string path) => File.Exists(path);

        /// <summary>
        /// 确保文件所在的文件夹存在
        /// </summary>
        public void EnsureDirectoryExists(string path)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }
    }

    public class ProcessManagerFactory : IProcessManagerFactory
    {
        public IProcessManager Create(ProcessOptions options = null) =>
            new ProcessManager(new FFmpegConfig(), new FFmpegParser(), new ProcessFactory(new FileSystemService()), new FileSystemService(), options);
    }

    public class ProcessFactory : IProcessFactory
    {
        private readonly IFileSystemService fileSystem;

        public ProcessFactory(IFileSystemService fileSystemService)
        {
            fileSystem = fileSystemService;
        }

        public IProcess Create(string fileName, string arguments)
        {
            if (!fileSystem.FileExist(fileName))
                throw new FileNotFoundException($"Program not found: {fileName}", fileName);
            return new ProcessWrapper(new Process
            {
                StartInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            });
        }
    }

    /// <summary>
    /// 包装 System.Diagnostics.Process
    /// </summary>
    public class ProcessWrapper : IProcess
    {
        private readonly Process process;

        public ProcessWrapper(Process process)
        {
            this.process = process;
        }

        public StreamWriter StandardInput => process.StandardInput;
        public int ProcessId => process.Id;

        public ProcessPriorityClass PriorityClass
        {
            get => process.PriorityClass;
            set
            {
                // 进程已退出时无需再设优先级
                try { process.PriorityClass = value; }
                catch (InvalidOperationException) { }
            }
        }

        public event DataReceivedEventHandler OutputDataReceived
        {
            add => process.OutputDataReceived += value;
            remove => process.OutputDataReceived -= value;
        }

        public event DataReceivedEventHandler ErrorDataReceived
        {
            add => process.ErrorDataReceived += value;
            remove => process.ErrorDataReceived -= value;
        }

        public bool Start() => process.Start();
        public void BeginOutputReadLine() => process.BeginOutputReadLine();
        public void BeginErrorReadLine() => process.BeginErrorReadLine();
        public void WaitForExit() => process.WaitForExit();

        public void Kill()
        {
            try { process.Kill(); }
            catch (InvalidOperationException) { }
        }

        public void Dispose() => process.Dispose();
    }
}
