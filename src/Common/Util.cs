/*
 * 正则工具。
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace TikTokHelper.Common
{
    public class Util
    {
        /// <summary>
        /// 返回全部匹配的文本
        /// </summary>
        public static string[] GetMatchsEx(string input, string pattern)
        {
            // Null input gives an empty array, and an invalid pattern throws ArgumentException.
            // Values keep the order of the matches.
            return Regex.Matches(input ?? "", pattern).Cast<Match>().Select(m => m.Value).ToArray();
        }
    }
}
