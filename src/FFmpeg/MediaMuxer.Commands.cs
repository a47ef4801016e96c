/*
 * MediaMuxer 执行 FFmpeg 命令的辅助方法。
 */
using TikTokHelper.FFmpeg.Services;

namespace TikTokHelper.FFmpeg
{
    public partial class MediaMuxer
    {
        /// <summary>
        /// 用新的进程管理对象执行一条 FFmpeg 命令
        /// </summary>
        private CompletionStatus ExecuteCommand(string args, ProcessOptionsFFmpeg options, ProcessStartedEventHandler callback = null)
        {
            var manager = factory.Create(options);
            if (callback != null)
                manager.ProcessStarted += callback;
            return manager.RunAsCommand(args);
        }

        /// <summary>
        /// 执行已含输入的参数并覆盖写入目标文件
        /// </summary>
        private CompletionStatus ExtractStream(string args, string source, string destination, ProcessOptionsFFmpeg options, ProcessStartedEventHandler callback)
        {
            fileSystem.EnsureDirectoryExists(destination);
            return ExecuteCommand($"{args} -y \"{destination}\"", options, callback);
        }
    }
}
