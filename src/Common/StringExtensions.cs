/*
 * Extension methods checking with regular expressions whether a string has the format of a
 * landline, mobile number, ID card number, digit string or postal code; the regex checks throw
 * ArgumentNullException on null.
 */
using System;
using System.Text.RegularExpressions;
namespace TikTokHelper.Common
{
    /// <summary>
    /// 字符串型扩展类
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 验证字符串是否座机格式
        /// </summary>
        /// <param name="str_telephone">输入的字符串</param>
        /// <returns></returns>
        public static bool IsTelephone(this string str_telephone)
        {
            // Optional 3–4 digit area code in parentheses or followed by a hyphen, then 7–8
            // digits: 123-4567890 and (1234)12345678 match.
            return Regex.IsMatch(str_telephone, @"^(\(\d{3,4}\)|\d{3,4}-)?\d{7,8}$");
        }

        /// <summary>
        /// 验证字符串是否是手机格式,以13435..开头
        /// </summary>
        /// <param name="str_mobile"></param>
        /// <returns></returns>
        public static bool IsMobile(this string str_mobile)
        {
            // Optional leading 0, a listed three-digit prefix and 8 more digits: 11 digits, or 12
            // with the 0.
            return Regex.IsMatch(str_mobile, @"^0{0,1}(13[0-9]|15[0-9]|16[0-9]|17[0-9]|18[0-9]|19[0-9]|14[57])[0-9]{8}$");
        }

        /// <summary>
        /// 判断字符串是否为 Null、空字符串("")、或者仅由空白字符（whitespace characters）组成
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrWhiteSpace(this string str)
        {
            return String.IsNullOrWhiteSpace(str);
        }

        /// <summary>
        /// 验证字符串是否是身份证
        /// </summary>
        /// <param name="str_idcard">输入字符串</param>
        /// <returns></returns>
        public static bool IsIDcard(this string str_idcard)
        {
            // Accepts 15 or 18 digits starting 1–9; the second alternative checks a date-shaped
            // 15-digit form, and a trailing X is not accepted.
            return Regex.IsMatch(str_idcard, "(^[1-9]([0-9]{14}|[0-9]{17})$)|(^[1-9][0-9]{5}[0-9]{2}((01|03|05|07|08|10|12)(0[1-9]|[1-2][0-9]|31)|(04|06|009|11)(0[1-9]|[1-2][0-9]|30)|02(0[1-9]|[1-2][0-9]))[0-9]{3}$)");
        }

        /// <summary>
        /// 验证字符串是否是数字
        /// </summary>
        /// <param name="str_number">输入字符串</param>
        /// <returns></returns>
        public static bool IsNumber(this string str_number)
        {
            // Only ASCII digits count, and the * also lets a zero-length string match.
            return Regex.IsMatch(str_number, @"^[0-9]*$");
        }

        /// <summary>
        /// 验证字符串是否是邮政编码
        /// </summary>
        /// <param name="str_postalcode">输入字符串</param>
        /// <returns></returns>
        public static bool IsPostalcode(this string str_postalcode)
        {
            // Six digits with a non-zero first digit, e.g. 100000.
            return Regex.IsMatch(str_postalcode, @"^[1-9][0-9]{5}$");
        }
    }
}
