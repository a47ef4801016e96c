/*
 * 处理结果检查：FFmpeg 输出的视频读不出视频流时删除。
 */
using System.IO;

namespace TikTokHelper.Utils
{
    public class ProcessFilerUtil
    {
        private readonly string file;

        public ProcessFilerUtil(string file)
        {
            this.file = file;
        }

        /// <summary>
        /// 检查文件：时长读不出（不是完整视频）时删除，返回是否保留
        /// </summary>
        public bool AutoChecked()
        {
            if (File.Exists(file) && FFmpegHelper.GetVideoDuration(file) <= 0)
            {
                File.Delete(file);
            }
            return File.Exists(file);
        }
    }
}
