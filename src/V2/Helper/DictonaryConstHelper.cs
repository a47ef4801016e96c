/*
 * 音乐分类：程序目录下 media\music 中的子目录（分类）→ 其第一个子目录（素材名）。
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TikTokHelper.V2.Helper
{
    public static class DictonaryConstHelper
    {
        /// <summary>
        /// Rebuilt from disk on every read, so a folder change shows up on the next access.
        /// </summary>
        public static Dictionary<string, string> MusicFileDic
        {
            get
            {
                var dir = Path.Combine(Config.curRuningDir, "media", "music");
                if (!Directory.Exists(dir)) return new Dictionary<string, string>();
                // Each key is a category folder name. Its value is the name of the first subfolder
                // the file system returns, or an empty string when the category has none.
                return Directory.GetDirectories(dir).ToDictionary(d => Path.GetFileName(d),
                    d => Directory.GetDirectories(d).Select(Path.GetFileName).FirstOrDefault() ?? "");
            }
        }
    }
}
