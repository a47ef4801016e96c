/*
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
