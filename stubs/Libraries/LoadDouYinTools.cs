// Stand-in for the ONLINEMHANDTOOL.LoadDouYinTools helper library (Douyin topic search), which can't be had here.
// DouYin.TagsSearch asks the Douyin platform named in config.ini [Platform] DouYinUrl (the stand-in server) for the
// topics matching a keyword and returns their names ("#topic").
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ONLINEMHANDTOOL.LoadDouYinTools
{
    public class DouYin
    {
        /// <summary>
        /// 按关键词搜索话题，cursor 为翻页起点
        /// </summary>
        public IList TagsSearch(string keyword, string cursor, string uid)
        {
            var ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var line = File.ReadAllLines(ini).FirstOrDefault(l => l.StartsWith("DouYinUrl="));
            var url = line.Substring("DouYinUrl=".Length).Trim().TrimEnd('/') + "/tags/search?keyword=" + Uri.EscapeDataString(keyword) + "&cursor=" + Uri.EscapeDataString(cursor ?? "0");
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var reply = client.DownloadString(url);
                return Regex.Matches(reply, "\"cha_name\":\"((?:[^\"\\\\]|\\\\.)*)\"").Cast<Match>().Select(m => "#" + Regex.Unescape(m.Groups[1].Value)).ToList();
            }
        }
    }
}
