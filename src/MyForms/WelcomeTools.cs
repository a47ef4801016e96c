/*
 * 欢迎页用到的工具：帮助文章与系统公告（后台文章分类）、按编号取文章、当前用户资料、本机网卡地址、
 * 简单的网址读取与升级文件下载。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using TikTokHelper.Enitys;

namespace TikTokHelper.MyForms
{
    /// <summary>
    /// 当前用户资料（登录后由后台给出）
    /// </summary>
    public class User
    {
        public string Id { get; set; }
        public string Account { get; set; }
        public string Code { get; set; }
        public string Referrer { get; set; }
        public string Expired { get; set; }
        public string VipAccState { get; set; }
        public int IsNice { get; set; }
        public decimal Money { get; set; }
        public decimal WaterMoney { get; set; }
    }

    /// <summary>
    /// 帮助文章（教程分类）
    /// </summary>
    public static class LoadDouYinTools
    {
        private const int HelpCatId = 7;

        public static List<ArticleInfo> GetArticle()
        {
            return TKSDK.BaseHttpRequest.Instance.GetArticleCatIndex(HelpCatId, 1, 50).Result.XData.pages;
        }

        /// <summary>
        /// 向 server（主机:端口）按编号取文章，没有时为空列表
        /// </summary>
        public static List<ArticleInfo> GetArticle(string id, string server)
        {
            var json = JObject.Parse(HttpHelp.Instance.FetchURL($"http://{server}/api/article/detail?id={WebUtility.UrlEncode(id)}"));
            return (json["data"]?["pages"] as JArray)?.ToObject<List<ArticleInfo>>() ?? new List<ArticleInfo>();
        }
    }

    /// <summary>
    /// 系统公告（通知分类）
    /// </summary>
    public static class LoadTools
    {
        private const int NoticeCatId = 10;

        public static List<ArticleInfo> GetArticle()
        {
            return TKSDK.BaseHttpRequest.Instance.GetArticleCatIndex(NoticeCatId, 1, 50).Result.XData.pages;
        }
    }

    public static class AppHelper
    {
        /// <summary>
        /// 向后台取本机登录用户的资料；未登录时后台拒绝，返回空资料（无编号、无会员状态、余额为 0）
        /// </summary>
        public static User GetUserInfo()
        {
            try
            {
                var json = JObject.Parse(HttpHelp.Instance.FetchURL($"http://{Utils.AppSetting.Instance.User_KeepOnlineAddress}/User/GetUserInfo?ID={GetMacAddress()}"));
                if (json["code"]?.Value<int>() == 0 && json["data"] is JObject data)
                {
                    return data.ToObject<User>();
                }
            }
            catch (WebException) { }
            return new User();
        }

        /// <summary>
        /// 第一块在用网卡的物理地址
        /// </summary>
        public static string GetMacAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic?.GetPhysicalAddress().ToString() ?? "unknow";
        }
    }

    public class HttpHelp
    {
        public static HttpHelp Instance { get; } = new HttpHelp();

        public string FetchURL(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }
    }

    public static class UpgradeHelper
    {
        /// <summary>
        /// 升级文章的内容是升级文件的地址（每行一个）；下载到程序目录 update 下，下载到文件时返回 true
        /// （调用方显示升级提示）。这里只下载，不调用 exit 退出程序
        /// </summary>
        public static bool DownloadUpdateFiles(string content, System.Action exit)
        {
            var dir = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "update");
            var urls = (content ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("http")).ToList();
            System.IO.Directory.CreateDirectory(dir);
            using (var client = new WebClient())
            {
                foreach (var url in urls)
                {
                    client.DownloadFile(url, System.IO.Path.Combine(dir, System.IO.Path.GetFileName(new System.Uri(url).LocalPath)));
                }
            }
            return urls.Count > 0;
        }
    }
}
