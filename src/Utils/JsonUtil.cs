/*
 * 本地 JSON 设置（运行目录下 setting.json），按键读写文本值。
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.Utils
{
    public static class JsonUtil
    {
        private static readonly object locker = new object();

        private static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.json");

        private static JObject Read()
        {
            return File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
        }

        /// <summary>
        /// 读取键的值，没有时为 null
        /// </summary>
        public static string GetField(string key)
        {
            lock (locker)
            {
                return Read()[key]?.ToString();
            }
        }

        /// <summary>
        /// 保存键的值
        /// </summary>
        public static void SetJson(string key, string value)
        {
            lock (locker)
            {
                var root = Read();
                root[key] = value;
                File.WriteAllText(FilePath, root.ToString());
            }
        }
    }
}
