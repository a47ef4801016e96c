/*
 * 本地 JSON 数据：账号（与 DouYinModel 同一个 data\accounts.json）与账号分类（data\categories.json）。
 * 账号文件不存在时生成一个空的，并记下 MyTaskCommon.InitUser 让账号页提示一次。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2
{
    /// <summary>
    /// Shares the accounts file with DouYinModel and adds a categories file. Its locker guards
    /// category reads and all writes made here.
    /// </summary>
    public static class JsonDb
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 分类数据文件
        /// </summary>
        public static string CategoryFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "categories.json");

        /// <summary>
        /// 全部账号
        /// </summary>
        public static List<DouYinAccount> AccountsDb
        {
            get
            {
                // Only the call that finds no accounts file writes an empty JSON array and raises
                // InitUser. Later reads find the file and leave the flag as it is.
                if (!File.Exists(DouYinModel.DataFile))
                {
                    SaveAccounts(new List<DouYinAccount>());
                    MyTaskCommon.InitUser = true;
                }
                // Reading is delegated to DouYinModel, which takes its own lock.
                return DouYinModel.SelectAllAccountList();
            }
        }

        /// <summary>
        /// 整个账号文件重写
        /// </summary>
        public static void SaveAccounts(List<DouYinAccount> list) => Write(DouYinModel.DataFile, list);

        /// <summary>
        /// 全部分类
        /// </summary>
        public static List<AccountDouYinCategory> CategoryDb
        {
            get
            {
                lock (locker)
                {
                    // A missing categories file gives an empty list, and JSON "null" does too.
                    if (!File.Exists(CategoryFile)) return new List<AccountDouYinCategory>();
                    return JsonConvert.DeserializeObject<List<AccountDouYinCategory>>(File.ReadAllText(CategoryFile)) ?? new List<AccountDouYinCategory>();
                }
            }
        }

        public static void SaveCategories(List<AccountDouYinCategory> list) => Write(CategoryFile, list);

        /// <summary>
        /// The whole file is replaced with indented JSON. The directory is created first, so the
        /// first save on a fresh install works.
        /// </summary>
        private static void Write(string file, object data)
        {
            lock (locker)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonConvert.SerializeObject(data, Formatting.Indented));
            }
        }
    }

    /// <summary>
    /// InitUser is static, so once AccountsDb sets it, it holds for the whole process.
    /// </summary>
    public static class MyTaskCommon
    {
        /// <summary>
        /// 账号文件是刚生成的（尚未提示过）
        /// </summary>
        public static bool InitUser { get; set; }
    }
}
