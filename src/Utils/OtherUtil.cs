/*
 * 其它工具：视频截图、FFmpeg 颜色转换。
 * 其它工具：按本机已装字体选择字幕字体。
 */
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace TikTokHelper.Utils
{
    public static partial class OtherUtil
    {
        /// <summary>
        /// 截取视频第 seconds 秒的画面保存到 outJpg
        /// </summary>
        public static bool GetVideoFirstBitmap(string video, string outJpg, int seconds)
        {
            return FFmpegHelper.SaveFrame(video, outJpg, seconds);
        }

        /// <summary>
        /// FFmpeg 颜色（0xRRGGBB、#RRGGBB 或颜色名，可带 @透明度）转为 html 颜色，空为黑色
        /// </summary>
        public static string ChangeFFmpegColor(string color)
        {
            if (string.IsNullOrWhiteSpace(color)) return "#000000";
            color = color.Split('@')[0].Trim();
            return color.StartsWith("0x") ? "#" + color.Substring(2) : color;
        }

        /// <summary>
        /// 选择本机已装的中文字体，没有时用默认无衬线字体
        /// </summary>
        public static string AutoFont()
        {
            string[] wanted = { "微软雅黑", "Microsoft YaHei", "黑体", "SimHei", "Noto Sans CJK SC", "WenQuanYi Micro Hei" };
            using (var fonts = new InstalledFontCollection())
            {
                var names = fonts.Families.Select(f => f.Name).ToList();
                return wanted.FirstOrDefault(names.Contains) ?? FontFamily.GenericSansSerif.Name;
            }
        }
    }
}
