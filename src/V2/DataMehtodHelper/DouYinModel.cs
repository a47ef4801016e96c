/*
 * 本地账号数据：程序目录下 data\accounts.json，内容为 DouYinAccount 的 JSON 数组。
 * 文件不存在时视为没有账号；写入时整个文件重写。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.DataMehtodHelper
{
    public static class DouYinModel
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 账号数据文件
        /// </summary>
        public static string DataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "accounts.json");

        /// <summary>
        /// 读取全部账号
        /// </summary>
        public static List<DouYinAccount> SelectAllAccountList()
        {
            lock (locker)
            {
                if (!File.Exists(DataFile)) return new List<DouYinAccount>();
                return JsonConvert.DeserializeObject<List<DouYinAccount>>(File.ReadAllText(DataFile)) ?? new List<DouYinAccount>();
            }
        }

        /// <summary>
        /// 修改指定编号的账号并保存，返回修改的个数
        /// </summary>
        public static int UpdateAccounts(IEnumerable<int> ids, Action<DouYinAccount> change)
        {
            lock (locker)
            {
                var idList = ids.ToList();
                var list = SelectAllAccountList();
                var changed = list.Where(a => idList.Contains(a.Id)).ToList();
                changed.ForEach(change);
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                File.WriteAllText(DataFile, JsonConvert.SerializeObject(list, Formatting.Indented));
                return changed.Count;
            }
        }
    
        /// <summary>
        /// 新增账号：编号取已有最大编号加一，保存后返回该编号
        /// </summary>
        public static int AddAccount(DouYinAccount account)
        {
            lock (locker)
            {
                var list = SelectAllAccountList();
                account.Id = list.Count == 0 ? 1 : list.Max(a => a.Id) + 1;
                list.Add(account);
                Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
                File.WriteAllText(DataFile, JsonConvert.SerializeObject(list, Formatting.Indented));
                return account.Id;
            }
        }
    }
}
