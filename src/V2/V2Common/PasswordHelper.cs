/*
 * Rates a password by length and character classes. Anything shorter than six characters is
 * Invalid. Otherwise the password earns one point each for digits, lowercase letters, uppercase
 * letters and any other character, capped at Strong.
 */
using System;
using System.Text.RegularExpressions;


namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// 密码辅助工具--通过正则表达式检测密码强度
    /// </summary>
    public class PasswordHelper
    {
        /// <summary>
        /// CheckPasswordStrength casts its point total straight to this enum, so Weak, Normal and
        /// Strong must stay 1, 2 and 3.
        /// </summary>
        public enum PasswordStrength : int
        {
            /// <summary>
            /// 非法，不包含任何数字、大小写字母；
            /// </summary>
            Invalid = 0,

            /// <summary>
            /// 弱，包含任意一种字符（数组【0-9】或小写字母或大写字母）；
            /// </summary>
            Weak = 1,

            /// <summary>
            /// 中等，包含其中的两种；
            /// </summary>
            Normal,

            /// <summary>
            /// 强，任意数字、大小写字母都包含，包含所有的；
            /// </summary>
            Strong
        }

        /// <summary>
        /// 检测当前密码是否合法
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static PasswordStrength CheckPasswordStrength(string password)
        {
            Int32 iScore = 0;
            // Length is checked first, so "aB1!" is Invalid despite having four classes; a null
            // password throws NullReferenceException here.
            if (password.Length < 6)
                return PasswordStrength.Invalid;

            if (Regex.IsMatch(password, @"\d+"))
                iScore += 1;

            if (Regex.IsMatch(password, @"[a-z]"))
                iScore += 1;

            if (Regex.IsMatch(password, @"[A-Z]"))
                iScore += 1;

            // Any character outside ASCII letters and digits counts here, including spaces and
            // non-Latin letters.
            if (Regex.IsMatch(password, @"[^0-9A-Za-z]"))
                iScore += 1;

            // "abc123" scores 2 and gives Normal, while "Abc123!" scores 4 and is clamped to 3,
            // Strong. A string of six or more characters always matches at least one class, so
            // this line never yields Invalid.
            return (PasswordStrength)Math.Min(iScore, (int)PasswordStrength.Strong);
        }

    }
}
