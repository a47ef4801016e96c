/*
 * FFmpeg 封装的服务接口：进程管理、进程工厂、文件系统、配置、控制台信息解析与混流。
 */
using System.Diagnostics;
using System.IO;

namespace TikTokHelper.FFmpeg.Services
{
    public interface IProcessManager
    {
        event ProcessStartedEventHandler ProcessStarted;

        CompletionStatus RunAsCommand(string cmd);
    }

    public interface IProcessManagerAvs : IProcessManager
    {
        CompletionStatus RunAvisynth(string path);
    }

    public interface IProcessManagerFactory
    {
        IProcessManager Create(ProcessOptions options = null);
    }

    public interface IMediaMuxer { }

    public interface IFFmpegParser { }

    public interface IFFmpegConfig
    {
        string FFmpegPath { get; set; }
        string AvsPath { get; set; }
    }

    public interface IFileSystemService
    {
        bool FileExist(string path);
        void EnsureDirectoryExists(string path);
    }

    public interface IProcessFactory
    {
        IProcess Create(string fileName, string arguments);
    }

    public interface IProcess
    {
        StreamWriter StandardInput { get; }
        int ProcessId { get; }
        ProcessPriorityClass PriorityClass { get; set; }
        event DataReceivedEventHandler OutputDataReceived;
        event DataReceivedEventHandler ErrorDataReceived;
        bool Start();
        void BeginOutputReadLine();
        void BeginErrorReadLine();
        void WaitForExit();
        void Kill();
        void Dispose();
    }
}
