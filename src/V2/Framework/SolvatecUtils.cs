/*
 * Misaka 合成：同编码的镜头用 ffmpeg concat 分离器直接拼接（不重新编码）。
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Framework
{
    public static class SolvatecUtils
    {
        /// <summary>
        /// 按顺序拼接 clips 到 output；isAsync 为 true 时后台执行（同 CommonService.CommandAsync）
        /// </summary>
        public static void MisakaMergeVideo(List<string> clips, string output, bool isAsync = false)
        {
            // The concat list file sits beside output and has the same base name. For example,
            // D:\out\final.mp4 gives D:\out\final.txt.
            var list = Path.Combine(Path.GetDirectoryName(output), Path.GetFileNameWithoutExtension(output) + ".txt");
            // Backslashes become slashes, and each single quote becomes '\'' so that a name like
            // it's.mp4 stays inside the quoted file entry.
            File.WriteAllLines(list, clips.Select(c => "file '" + c.Replace('\\', '/').Replace("'", "'\\''") + "'"));
            // -safe 0 lets the list hold absolute paths, and -c copy only remuxes the streams.
            var task = CommonService.CommandAsync($"-y -f concat -safe 0 -i \"{list.Replace('\\', '/')}\" -c copy \"{output.Replace('\\', '/')}\"");
            if (!isAsync) task.Wait();
        }
    }
}
