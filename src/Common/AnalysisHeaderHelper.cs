/*
 * Pulls selected header values out of raw request-header text. GetHeaderDic lowercases each
 * requested key, gets its value through AnalysisHeadersItemValue, and keeps only non-blank
 * results. That lookup builds a per-line regex around the key and runs it through
 * Util.GetMatchsEx.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TikTokHelper.Common
{
    public class AnalysisHeaderHelper
    {
        public static Dictionary<string,string> GetHeaderDic(string[] keys,string heades)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (var key in keys)
            {
                // Lowercased keys become the dictionary keys, so two requested keys that differ
                // only in case and are both found make Add throw ArgumentException.
                var vskey = key.ToLower();
                var temp = AnalysisHeadersItemValue(heades, vskey);
                if(!string.IsNullOrWhiteSpace(temp))
                    dic.Add(vskey, temp);
            }

            return dic;
        }
        /// <summary>
        /// 解析出请求头中的指定项
        /// </summary>
        /// <param name="header">完整的请求头</param>
        /// <param name="key">要解析的项，例：x-app-capabilities</param>
        /// <returns></returns>
        private static string AnalysisHeadersItemValue(string header, string key)
        {
            // The key goes into the pattern unescaped, so regex metacharacters in it act as
            // syntax; only the first match is used, trimmed and with double quotes removed.
            var unit = Getunit(header, "(?im)(?<=^" + key + ":).*?\n");
            if (unit.Any())
                return unit[0].Trim().Replace("\"", "");
            return "";
        }

        /// <summary>
        /// 解析单行
        /// </summary>
        /// <param name="value"></param>
        /// <param name="regx"></param>
        /// <returns></returns>
        private static string[] Getunit(string value, string regx)
        {
            // Appending a newline lets a final header line without one still satisfy the pattern's
            // closing \n.
            var dic =Util.GetMatchsEx(value + "\n", regx);
            return dic;
        }
    }
}
