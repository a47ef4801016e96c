/*
 * Reuses the process manager to run the configured Avisynth executable, passing a script path as
 * its only argument.
 */
using TikTokHelper.FFmpeg.Services;

namespace TikTokHelper.FFmpeg
{
    public class ProcessManagerAvs : ProcessManager, IProcessManagerAvs
    {
        public ProcessManagerAvs() : base() { }

        public ProcessManagerAvs(IFFmpegConfig config, IFFmpegParser ffmpegParser, IProcessFactory processFactory, IFileSystemService fileSystemService, ProcessOptions options = null)
        : base(config, ffmpegParser, processFactory, fileSystemService, options) { }

        /// <summary>
        /// 执行Avisynth命令
        /// </summary>
        public CompletionStatus RunAvisynth(string path)
        {
            // Run blocks until the process exits, so the returned status belongs to this script
            // run.
            Run(Config.AvsPath, path);
            return LastCompletionStatus;
        }
    }
}
