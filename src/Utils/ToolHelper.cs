/*
 * 取值转换：把 JSON 值或对象转成整数、小数、布尔、时间，转换不了时取默认值；复制图片。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;

namespace TikTokHelper.Utils
{
    public static partial class ToolHelper
    {
        /// <summary>
        /// Converts JSON values or other objects to numbers, booleans, dates and strings by parsing
        /// their ToString text. It falls back to a default when the value is null or cannot be
        /// parsed. It also copies images.
        /// </summary>
        public static int ToInt32(object value, int defaultValue = 0)
        {
            return value != null && int.TryParse(value.ToString(), out var v) ? v : defaultValue;
        }

        public static string ToStr(object value, string defaultValue = "")
        {
            return string.IsNullOrEmpty(value?.ToString()) ? defaultValue : value.ToString();
        }

        public static double ToDouble(object value)
        {
            // Parses with the current culture's number format, so the same text can give different
            // results on different systems.
            return value != null && double.TryParse(value.ToString(), out var v) ? v : 0;
        }

        public static bool ToBoolean(JToken token)
        {
            // Only the text "true", in any letter case, gives true; "1", "false" and unparsable
            // text give false.
            return token != null && bool.TryParse(token.ToString(), out var v) && v;
        }

        public static DateTime ToDateTime(JToken token)
        {
            return token != null && DateTime.TryParse(token.ToString(), out var v) ? v : DateTime.MinValue;
        }

        /// <summary>
        /// 复制图片，与原图（及其文件）无关
        /// </summary>
        public static Image CloneImage(Image image)
        {
            return new Bitmap(image);
        }
    }
}
