/*
 * 文字水印：把编辑好的文字（text, fontcolor, x, y, alpha, shadowcolor, borderw, bordercolor）转成 FFmpeg drawtext 命令。
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Utils
{
    public static class DrawTextUtil
    {
        /// <summary>
        /// 生成给 video 加文字水印的 ffmpeg 参数，输出为 dir 下的 名称_guid.mp4；字体取 fontsFolder 中第一个字体文件
        /// </summary>
        public static string ConvertData(this Dictionary<string, JObject> textDic, string fontsFolder, string dir, string video)
        {
            string font = Directory.Exists(fontsFolder) ? Directory.GetFiles(fontsFolder).FirstOrDefault(f => f.EndsWith(".ttf") || f.EndsWith(".otf") || f.EndsWith(".ttc")) : null;
            var filters = textDic.Values.Select(t =>
            {
                string s = "drawtext=" + (font == null ? "" : $"fontfile='{font.Replace('\\', '/').Replace(":", "\\:")}':") +
                    $"text='{t.Value<string>("text")?.Replace("'", "")}':fontcolor={Color(t.Value<string>("fontcolor"), "white")}:x={t.Value<string>("x")}:y={t.Value<string>("y")}";
                if (t.Value<int>("alpha") > 0) s += $":alpha={t.Value<int>("alpha") / 100.0}";
                if (!string.IsNullOrEmpty(t.Value<string>("shadowcolor"))) s += $":shadowcolor={Color(t.Value<string>("shadowcolor"), "black")}:shadowx=2:shadowy=2";
                if (t.Value<int>("borderw") > 0) s += $":borderw={t.Value<int>("borderw")}:bordercolor={Color(t.Value<string>("bordercolor"), "black")}";
                return s;
            });
            string output = Path.Combine(dir, Tools_Utils.GetOutputPathExt(Path.GetFileNameWithoutExtension(video) + "_" + System.Guid.NewGuid().ToString()));
            return $"-y -i \"{video}\" -vf \"{string.Join(",", filters)}\" -c:a copy \"{output}\"";
        }

        private static string Color(string html, string dflt)
        {
            return string.IsNullOrEmpty(html) ? dflt : html.Replace("#", "0x");
        }
    }
}
